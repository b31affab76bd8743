/*
 * View model for the start screen whose constructor queues an empty task on the default scheduler,
 * so it does no work.
 */
using System.Threading.Tasks;


namespace ALBEVAN.Common.Core.ViewModels
{
    public class StartScreenViewModel
        : BaseNormalNavigationViewModel
    {
        public StartScreenViewModel()
        {
            Task.Factory.StartNew(() =>
            {
                /* NOP */
            });
        }
    }
}
