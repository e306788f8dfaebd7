// Stand-in for the maker's Lotus Notes reader (SysToolsInternalLib), which can't be had.
namespace SysToolsInternalLib
{
    public class LotusNotesReader
    {
    }
}
