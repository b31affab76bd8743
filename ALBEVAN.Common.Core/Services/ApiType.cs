/*
 * Names each kind of API call; with no access modifier, the enum is internal to this assembly.
 */
namespace ALBEVAN.Common.Core.Services
{
    enum ApiType
    {
        LoginManual,
        LoginCard,
        GetUserInfo,
        GetAllClubs,
        GetClasses,
        GetInstructorClasses,
        GetClassType,
        GetMedia,
        GetClassDescription
    }
}
