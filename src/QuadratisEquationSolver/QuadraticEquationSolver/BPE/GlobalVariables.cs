namespace bm.tools.BPE
{
    /// <summary>
    ///  Global variables of the process flow; this flow has none
    /// </summary>
    public class GlobalVariables
    {
    }
}
