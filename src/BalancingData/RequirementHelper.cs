/*
 * Turns requirement text into Requirement objects. The list method cleans the whole string, cuts
 * it at semicolons and hands each piece to the single method. That method splits the piece at
 * commas into type, compare type and value. Pieces it rejects are dropped from the list.
 */
using System;
using System.Collections.Generic;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    public class RequirementHelper
    {
        public static List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            var deserializedRequirementList = new List<Requirement>();
            // Line breaks are removed rather than treated as separators, so an entry wrapped
            // across two lines joins back into one; a null string throws here.
            serialized = serialized.Replace("\r", "").Replace("\n", "");
            string[] serializedSplitted = serialized.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var requirementStr in serializedSplitted)
            {
                // A whitespace-only piece such as " " passes this check, but the single parse
                // trims it to nothing and returns null, so it is skipped below.
                if (string.IsNullOrEmpty(requirementStr))
                    continue;
                Requirement req = DeserializeSingleRequirementFromString(requirementStr);
                if (req != null)
                {
                    deserializedRequirementList.Add(req);
                }
            }
            return deserializedRequirementList;
        }

        public static Requirement DeserializeSingleRequirementFromString(string serialized)
        {
            var deserializedSingleRequirement = new Requirement();
            string[] serializedSplittedBySingleRequirement = serialized.Trim().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // A piece with more than three parts, as in "A,B,C,D", or with none at all returns
            // null instead of throwing.
            if (serializedSplittedBySingleRequirement.Length <= 0 ||
                serializedSplittedBySingleRequirement.Length >= 4)
                return null;

            if (serializedSplittedBySingleRequirement.Length > 0)
            {
                // Enum.Parse ignores case but throws ArgumentException for an undefined name, so
                // one bad entry aborts the whole list.
                deserializedSingleRequirement.RequirementType =
                    (RequirementType) Enum.Parse(typeof (RequirementType), serializedSplittedBySingleRequirement[0].Trim(), true);
            }
            else
            {
                deserializedSingleRequirement.RequirementType = RequirementType.None;
            }

            if (serializedSplittedBySingleRequirement.Length > 1)
            {
                deserializedSingleRequirement.RequirementCompareType =
                    (RequirementCompareType) Enum.Parse(typeof (RequirementCompareType), serializedSplittedBySingleRequirement[1].Trim(), true);
            }
            else
            {
                deserializedSingleRequirement.RequirementCompareType = RequirementCompareType.None;
            }

            if (serializedSplittedBySingleRequirement.Length > 2)
            {
                deserializedSingleRequirement.RequirementValue = serializedSplittedBySingleRequirement[2].Trim();
            }
            else
            {
                deserializedSingleRequirement.RequirementValue = "";
            }

            return deserializedSingleRequirement;
        }
    }
}
