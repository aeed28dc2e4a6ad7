/*
 * Defines a protobuf-serializable skill condition (type, float value, targets) and a helper that
 * parses such conditions from text. The list method strips line breaks, splits on ';' and passes
 * each entry to the single-entry method, which splits on ',' and fills the three fields.
 */
using System;
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.Enums;
using ProtoBuf;
using System.Globalization;
using Chimera.Library.Components.DotNet;

namespace SAC.Shared.BalancingData
{
  [ProtoContract]
  public class SkillCondition
  {
     [ProtoMember(1)]
    public ConditionType ConditionType { get; set; }
     [ProtoMember(2)]
    public float ConditionValue { get; set; }
     [ProtoMember(3)]
    public ConditionTargets ConditionTargets { get; set; }   

  }

    public class SkillConditionHelper
    {
        public static List<SkillCondition> DeserializeSkillConditionFromString(string serialized)
        {
          List<SkillCondition> list = new List<SkillCondition>();
          // Removing CR and LF lets entries span lines. Entries that are only whitespace pass the
          // split, parse to null and are skipped.
          serialized = serialized.Replace("\r", "").Replace("\n", "");
          string[] entries = serialized.Split(new char[]
            {
                ';'
            },System.StringSplitOptions.RemoveEmptyEntries);
          for (int i = 0; i < entries.Length; i++)
          {
            string entry = entries[i];
            if (string.IsNullOrEmpty(entry))
            {
              continue;
            }
            var skillCondition = SkillConditionHelper.DeserializeSingleSkillConditionFromString(entry);
            if (skillCondition != null)
            {
              list.Add(skillCondition);
            }
          }
          return list;
        }
        
        /// <summary>
        /// Works on a clone of the current culture so the shared culture object is not changed, and
        /// sets '.' as the decimal separator. Because ',' separates fields, values can only use
        /// '.', so "0.5" parses as 0.5 on any machine.
        /// </summary>
        public static float StringToFloatListCompatible(string floatValStr)
        {
            CultureInfo ci = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            ci.NumberFormat.CurrencyDecimalSeparator = ".";
            ci.NumberFormat.NumberDecimalSeparator = ".";
            float floatVal = float.Parse(floatValStr, ci);            
            return floatVal;
        }

        public static SkillCondition DeserializeSingleSkillConditionFromString(string serialized)
        {
          SkillCondition skillCondition = new SkillCondition();
          string[] fields = serialized.Trim().Split(new char[]
          {
            ','
          },System.StringSplitOptions.RemoveEmptyEntries);
          // Empty fields are dropped before this count, and an entry with four or more fields
          // returns null and is skipped. With "Stun,,Self" the second field slides into the value
          // slot, where "Self" fails to parse as a float.
          if (fields.Length <= 0 || fields.Length >= 4)
          {            
            return null;
          }
          if (fields.Length > 0)
          {
            // Enum names match case-insensitively; an unknown name throws ArgumentException and
            // ends the whole list parse.
            skillCondition.ConditionType = (ConditionType)System.Enum.Parse(typeof(ConditionType), fields[0].Trim(), true);
          }
          else
          {
            skillCondition.ConditionType = ConditionType.none;
          }
          if (fields.Length > 1)
          {
            skillCondition.ConditionValue = SkillConditionHelper.StringToFloatListCompatible(fields[1]);
          }
          else
          {
            skillCondition.ConditionValue = 0;
          }
          if (fields.Length > 2)
          {
            skillCondition.ConditionTargets = (ConditionTargets)System.Enum.Parse(typeof(ConditionTargets), fields[2].Trim(), true);
          }
          else
          {
            skillCondition.ConditionTargets = ConditionTargets.none;
          }
          return skillCondition;
      }
  }
}
