/*
 * Workflow activity exposing Plgn_PhotoRecognize.snils: it reads ImagePath from the workflow
 * context and returns the method's string directly as the activity result.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.PhotoRecognizePlugin.FileCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Snils))]
    [LocalizedCategory("ActivityCategory_File", typeof(Snils))]
    [LocalizedDisplayName("ActivityDisplayName_Snils", typeof(Snils))]
    [LocalizedDescription("ActivityDescription_Snils", typeof(Snils))]
    public sealed class Snils : CodeActivity<string>
    {
        #region Properties

        /// <summary>
        /// image_path
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Snils))]
        [LocalizedCategory("Main", typeof(Snils))]
        [LocalizedDisplayName("ImagePath", typeof(Snils))]
        [LocalizedDescription("Description_ImagePath", typeof(Snils))]
        [RequiredArgument]
        public InArgument<string> ImagePath { get; set; }

        #endregion


        #region Constructors

        public Snils()
        {
            // Caption format is plugin name, colon, activity name, with both parts taken from
            // resources when the activity is constructed.
            this.DisplayName = Plgn_PhotoRecognize_Object.Properties.Resources.plugin_display_name + ":" + Plgn_PhotoRecognize_Object.Properties.Resources.ActivityDisplayName_Snils;
        }

        #endregion


        #region Protected Methods

        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var image_path = ImagePath.Get(context);

            // Unlike the snils command in RunCommand, this call applies no sentinel mapping and no
            // script-folder path resolution, so image_path reaches snils exactly as bound.
            return Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.snils(image_path);
        }

        #endregion

    }
}
