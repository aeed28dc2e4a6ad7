/*
 * Carries a character's experience and level plus a separate champion experience and champion
 * level as four plain int properties. It has no ProtoContract or Serializable attribute, unlike
 * the neighbouring models, so it is not marked for those serializers.
 */
namespace SAC.Shared.Models
{
    public class CharacterLevelData
    {
        private int experience;

        private int level;

        private int championExperience;

        private int championLevel;

        public int Experience
        {
            get => experience;
            set => experience = value;
        }

        public int Level
        {
            get => level;
            set => level = value;
        }

        public int ChampionExperience
        {
            get => championExperience;
            set => championExperience = value;
        }

        public int ChampionLevel
        {
            get => championLevel;
            set => championLevel = value;
        }
    }
}
