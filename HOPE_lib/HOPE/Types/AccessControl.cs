namespace HOPE.Types
{
}
