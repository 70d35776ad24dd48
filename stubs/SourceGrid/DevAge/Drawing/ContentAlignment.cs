// Stand-in for DevAge.Drawing.ContentAlignment: where a cell draws its text or image.
namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        MiddleLeft = 16,
        MiddleCenter = 32
    }
}
