// Stand-in for the host's kinds of project database.
namespace TORLATIX.ValvaRia.Business
{
    public enum DataBaseType
    {
        MsAccess,
        MSSqlServerEnterprise40,
        Vision3,
        MSSqlExpress,
        Oracle,
    }
}
