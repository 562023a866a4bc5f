using System;

namespace Core.Model
{
    /// <summary>The server's fault: the account is used on more machines than it may be.</summary>
    public class DongleValidateAndMachineCodeOverLimitException : Exception
    {
    }
}
