/*
 * Message icon kinds, numbered from 0 (Success) to 4 (Question).
 */
namespace ServoLib.UI
{
    public enum MessageIcon
    {
        Success = 0,
        Error = 1,
        Warning = 2,
        Information = 3,
        Question = 4
    }
}
