namespace Msn_Cleaner.Properties
{
}
