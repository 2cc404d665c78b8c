/*
 * Workflow activity for the passport registration page: it takes ImagePath from the workflow
 * context, passes it to Plgn_PhotoRecognize.passport_registration and returns that string as the
 * activity result.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.PhotoRecognizePlugin.FileCategory
{
    /// <summary>
    /// Exported as Activity through MEF; the localization keys in these attributes and in the
    /// constructor must exist in the plugin's resources for the captions to resolve.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(PassportRegistration))]
    [LocalizedCategory("ActivityCategory_File", typeof(PassportRegistration))]
    [LocalizedDisplayName("ActivityDisplayName_PassportRegistration", typeof(PassportRegistration))]
    [LocalizedDescription("ActivityDescription_PassportRegistration", typeof(PassportRegistration))]
    public sealed class PassportRegistration : CodeActivity<string>
    {
        #region Properties

        /// <summary>
        /// image_path
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(PassportRegistration))]
        [LocalizedCategory("Main", typeof(PassportRegistration))]
        [LocalizedDisplayName("ImagePath", typeof(PassportRegistration))]
        [LocalizedDescription("Description_ImagePath", typeof(PassportRegistration))]
        [RequiredArgument]
        public InArgument<string> ImagePath { get; set; }

        #endregion


        #region Constructors

        public PassportRegistration()
        {
            this.DisplayName = Plgn_PhotoRecognize_Object.Properties.Resources.plugin_display_name + ":" + Plgn_PhotoRecognize_Object.Properties.Resources.ActivityDisplayName_PassportRegistration;
        }

        #endregion


        #region Protected Methods

        /// <summary>
        /// Runs synchronously inside the workflow; the workflow waits here until
        /// passport_registration returns.
        /// </summary>
        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var image_path = ImagePath.Get(context);

            // The path is forwarded untouched, so it does not get the null-spelling handling or
            // the FileTools resolution that the passport_registration command applies in
            // RunCommand.
            return Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.passport_registration(image_path);
        }

        #endregion

    }
}
