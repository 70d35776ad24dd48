// Stand-in for SourceGrid.AutoSizeMode: how a row sizes itself (the stand-in never auto-sizes).
namespace SourceGrid
{
    public enum AutoSizeMode
    {
        None = 0
    }
}
