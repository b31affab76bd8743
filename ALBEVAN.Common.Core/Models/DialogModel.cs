/*
 * Carries the data for one dialog; the two-argument constructor sets only DialogType and
 * ShowOnModel, leaving Title, Message and Param null.
 */
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Core.Models
{
    public class DialogModel
    {
        public DialogModel()
        {
        }

        public DialogModel(BaseDialogType dialogType, string showOnModel)
        {
            DialogType = dialogType;
            ShowOnModel = showOnModel;
        }

        public string Title { get; set; }

        public string Message { get; set; }

        public BaseDialogType DialogType { get; set; }

        public string Param { get; set; }

        public string ShowOnModel { get; set; }
    }
}
