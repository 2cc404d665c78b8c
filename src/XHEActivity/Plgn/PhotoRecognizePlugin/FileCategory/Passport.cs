using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.PhotoRecognizePlugin.FileCategory
{
    /// <summary>
    /// Workflow activity for the passport check: it reads ImagePath from the workflow context and
    /// returns whatever Plgn_PhotoRecognize.passport returns for that path, on the thread that
    /// executes the activity.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Passport))]
    [LocalizedCategory("ActivityCategory_File", typeof(Passport))]
    [LocalizedDisplayName("ActivityDisplayName_Passport", typeof(Passport))]
    [LocalizedDescription("ActivityDescription_Passport", typeof(Passport))]
    public sealed class Passport : CodeActivity<string>
    {
        #region Properties

        /// <summary>
        /// image_path
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Passport))]
        [LocalizedCategory("Main", typeof(Passport))]
        [LocalizedDisplayName("ImagePath", typeof(Passport))]
        [LocalizedDescription("Description_ImagePath", typeof(Passport))]
        [RequiredArgument]
        public InArgument<string> ImagePath { get; set; }

        #endregion


        #region Constructors

        public Passport()
        {
            // Built once per instance from two resource strings joined by a colon, so changing
            // either resource changes the caption of every new Passport activity.
            this.DisplayName = Plgn_PhotoRecognize_Object.Properties.Resources.plugin_display_name + ":" + Plgn_PhotoRecognize_Object.Properties.Resources.ActivityDisplayName_Passport;
        }

        #endregion


        #region Protected Methods

        /// <summary>
        /// ImagePath is marked required, so validation rejects an unbound argument before Execute
        /// runs; a bound value may still be null.
        /// </summary>
        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var image_path = ImagePath.Get(context);

            // Any exception from passport propagates out of Execute to the workflow runtime, since
            // nothing here catches it.
            return Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.passport(image_path);
        }

        #endregion

    }
}
