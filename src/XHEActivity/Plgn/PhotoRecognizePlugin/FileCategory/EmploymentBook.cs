/*
 * Workflow activity wrapping Plgn_PhotoRecognize.employment_book: when run, it reads ImagePath
 * from the context, calls that method synchronously and returns its string as the activity result.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.PhotoRecognizePlugin.FileCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(EmploymentBook))]
    [LocalizedCategory("ActivityCategory_File", typeof(EmploymentBook))]
    [LocalizedDisplayName("ActivityDisplayName_EmploymentBook", typeof(EmploymentBook))]
    [LocalizedDescription("ActivityDescription_EmploymentBook", typeof(EmploymentBook))]
    public sealed class EmploymentBook : CodeActivity<string>
    {
        #region Properties

        /// <summary>
        /// image_path
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(EmploymentBook))]
        [LocalizedCategory("Main", typeof(EmploymentBook))]
        [LocalizedDisplayName("ImagePath", typeof(EmploymentBook))]
        [LocalizedDescription("Description_ImagePath", typeof(EmploymentBook))]
        [RequiredArgument]
        public InArgument<string> ImagePath { get; set; }

        #endregion


        #region Constructors

        public EmploymentBook()
        {
            // The designer caption is the plugin name, a colon, then the activity name, both read
            // from resources when the instance is built.
            this.DisplayName = Plgn_PhotoRecognize_Object.Properties.Resources.plugin_display_name + ":" + Plgn_PhotoRecognize_Object.Properties.Resources.ActivityDisplayName_EmploymentBook;
        }

        #endregion


        #region Protected Methods

        /// <summary>
        /// [RequiredArgument] makes workflow validation fail when ImagePath is unbound, but a bound
        /// expression can still evaluate to null here.
        /// </summary>
        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var image_path = ImagePath.Get(context);

            // The value reaches the Work method unchanged: unlike RunCommand, no "None"-style
            // spelling becomes null and no FileTools path resolution happens.
            return Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.employment_book(image_path);
        }

        #endregion

    }
}
