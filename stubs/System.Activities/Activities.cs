// Stand-in for the workflow runtime (System.Activities), which Mono and the registries lack:
// only what the activities and their host call.
using System.Linq;

namespace System.Activities
{
    public abstract class Activity
    {
        public string DisplayName { get; set; }
    }

    public abstract class CodeActivity<TResult> : Activity
    {
        protected abstract TResult Execute(CodeActivityContext context);

        internal TResult Run(CodeActivityContext context) => Execute(context);
    }

    public sealed class CodeActivityContext
    {
    }

    public sealed class InArgument<T>
    {
        private readonly T _value;

        public InArgument(T value)
        {
            _value = value;
        }

        public T Get(CodeActivityContext context) => _value;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredArgumentAttribute : Attribute
    {
    }

    public static class WorkflowInvoker
    {
        /// <summary>
        /// Runs the activity and returns its result; like the real runtime, an activity whose
        /// required argument is unset is refused before it runs.
        /// </summary>
        public static TResult Invoke<TResult>(CodeActivity<TResult> activity)
        {
            var unset = activity.GetType().GetProperties()
                .FirstOrDefault(p => p.IsDefined(typeof(RequiredArgumentAttribute), true) && p.GetValue(activity) == null);
            if (unset != null)
                throw new ArgumentException($"Value for a required activity argument '{unset.Name}' was not supplied.", unset.Name);

            return activity.Run(new CodeActivityContext());
        }
    }
}
