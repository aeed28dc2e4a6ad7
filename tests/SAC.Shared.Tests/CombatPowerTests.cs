using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class CombatPowerTests
    {
        private static Game KnightGame()
        {
            return new Game()
                .With(new PlayerUnitBalancingData { NameId = "Knight", AttackPowerStart = 10, AttackPowerLevelUp = 0.5f })
                .With(new EquipmentBalancingData { NameId = "Default_Weapon_Knight", PrimaryStats = new Dictionary<string, float> { { "AttackPowerFlat", 5 } } })
                .With(new CombatPowerBalancingData { NameId = "AttackPowerFlat", PointValue = 2 });
        }

        [Fact]
        public void UnitWithoutEquippedItemsFightsWithItsDefaultWeapon()
        {
            var character = new CharacterData { CharacterId = "Knight", Level = 1 };

            Assert.Equal(30, KnightGame().Inventory.GetCombatPower(character, new List<InventoryData>()));
        }
    }
}
