namespace MPPT
{
    /// <summary>
    /// Return codes of the Verify library.
    /// </summary>
    public class MPPTerror
    {
        public const int BK_DLL_CANCESS_FAIL = -1;
    }
}
