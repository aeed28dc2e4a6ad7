/*
 * Gives a balancing record a settable list of Requirement entries and nothing else.
 */
using System.Collections.Generic;

namespace SAC.Shared.BalancingData
{
    public interface IRequirementBalancingData
    {
        List<Requirement> Requirement { get; set; }
    }
}
