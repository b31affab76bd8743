// Namespaces that files of this part import (using directives) but that hold no type here:
// modules of the larger product this code came from. Declared empty so the imports resolve.
namespace ALBEVAN.Common.Core.Entity.Request
{
}

namespace ALBEVAN.Common.Core.Entity.Response
{
}

namespace ALBEVAN.Common.Core.Exceptions
{
}

namespace ALBEVAN.Common.Core.Extensions.Validators
{
}

namespace ALBEVAN.Common.Core.Models.Network.Response
{
}

namespace ALBEVAN.Common.Core.Services.Abstractions
{
}

namespace ALBEVAN.Common.Core.Services.MvxPlugins
{
}

namespace ALBEVAN.Common.Core.Services.Server
{
}

namespace ALBEVAN.Common.Core.Services.Wrappers
{
}

namespace ALBEVAN.Common.Core.Utilities.Constants
{
}

namespace ALBEVAN.Common.Core.Utils
{
}

namespace ALBEVAN.Common.Core.ViewModels.ClubCheckin
{
}

namespace ALBEVAN.Common.Core.ViewModels.ClubCheckin.ClubInformation
{
}

namespace ALBEVAN.Common.Core.ViewModels.EnterZipCode
{
}

namespace ALBEVAN.Common.Core.ViewModels.Facilities
{
}

namespace ALBEVAN.Common.Core.ViewModels.Information
{
}

namespace ALBEVAN.Common.Core.ViewModels.LogIn
{
}

namespace ALBEVAN.Common.Core.ViewModels.LoginValidation
{
}

namespace ALBEVAN.Common.Core.ViewModels.MembershipCardApplication
{
}

namespace ALBEVAN.Common.Core.ViewModels.Schedules
{
}

namespace Ghosts
{
}
