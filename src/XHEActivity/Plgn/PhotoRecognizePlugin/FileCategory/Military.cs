using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.PhotoRecognizePlugin.FileCategory
{
    /// <summary>
    /// The MEF export as Activity lets any container importing Activity exports find this class;
    /// each localized attribute pairs a resource key with this type.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Military))]
    [LocalizedCategory("ActivityCategory_File", typeof(Military))]
    [LocalizedDisplayName("ActivityDisplayName_Military", typeof(Military))]
    [LocalizedDescription("ActivityDescription_Military", typeof(Military))]
    public sealed class Military : CodeActivity<string>
    {
        #region Properties

        /// <summary>
        /// image_path
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Military))]
        [LocalizedCategory("Main", typeof(Military))]
        [LocalizedDisplayName("ImagePath", typeof(Military))]
        [LocalizedDescription("Description_ImagePath", typeof(Military))]
        [RequiredArgument]
        public InArgument<string> ImagePath { get; set; }

        #endregion


        #region Constructors

        public Military()
        {
            this.DisplayName = Plgn_PhotoRecognize_Object.Properties.Resources.plugin_display_name + ":" + Plgn_PhotoRecognize_Object.Properties.Resources.ActivityDisplayName_Military;
        }

        #endregion


        #region Protected Methods

        protected override string Execute(CodeActivityContext context)
        {
            // Inputs
            var image_path = ImagePath.Get(context);

            // A relative path or a literal such as "null" is passed exactly as given, because this
            // route skips the sentinel mapping and script-folder resolution done by the military
            // command in RunCommand.
            return Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.military(image_path);
        }

        #endregion

    }
}
