/*
 * Holds three public column widths and has no logic of its own.
 */
namespace BriteNo
{
    public class FrameHomeSettings
    {
       public int columnComment_Width;
       public int columnEvaluation_Width;
       public int columnPath_Width;
    }
}
