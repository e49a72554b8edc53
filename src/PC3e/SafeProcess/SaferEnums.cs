namespace PC3e.SafeProcess
{
    #region Enums

    /// <summary>
    /// Numbers go straight to the native Safer calls, so keep them exact; these are distinct
    /// levels, not combinable flags.
    /// </summary>
    public enum SaferLevel : uint
    {
        Disallowed = 0x0000000,     // process will never run
        Untrusted = 0x00001000,
        Constrained = 0x00010000,
        NormalUser = 0x00020000,    // process will have normal user privileges
        FullyTrusted = 0x00040000,
    }

    public enum SaferLevelScope : uint
    {
        // code id applies to all users
        Machine = 1,
        // code id applies only to calling user
        User = 2,
    }

    public enum SaferOpen : uint
    {
        Open = 1,
    }
    /// <summary>
    /// Each value is a single bit, so several may be OR-ed together.
    /// </summary>
    public enum SaferTokenBehaviour : uint
    {
        // no special behavior enabled
        Default=0,
        // lphToken isn't filled in if identical to call token
        NullIfEqual = 1,
        // don't generate a token, just test for identical-ness
        CompareOnly = 2,
        // mark all groups other than logon as deny-only
        MakeInert = 4,
        // pdwFlags contains a set of SAFER_FLAG_xxx flags as an in/out parameter
        WantFlags = 8,
    }

    #endregion
}
