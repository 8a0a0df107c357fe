/*
 * Defines bit-flag enums, all backed by long, for item, job, skill, sorcerer, state and NPC
 * attributes, plus small classes that pair a display Text with one value of one of those enums.
 * Because each enum carries [Flags], members combine with bitwise OR into one value and ToString
 * lists the set names, for example ItemFlag.Drop | ItemFlag.Trade is 0x2 | 0x10 = 0x12 and prints
 * as "Drop, Trade". The wrapper classes hold no logic; each keeps a label next to one enum value.
 */
using System;

namespace Torvorio.DATA_DB
{
  public  class flags
    {
      /// <summary>
      /// Flag1 pairs Text with an ItemFlag and Flag2 below with a JobFlag; the class names do not
      /// follow the enum they hold, so check the Value type before reusing one.
      /// </summary>
      public class Flag1
      {
          public string Text { get; set; }

          public ItemFlag Value { get; set; }
      }

      public class Flag2
      {
          public string Text { get; set; }

          public JobFlag Value { get; set; }
      }

      public class SkillFlag
      {
          public string Text { get; set; }

          public skillFlag Value { get; set; }
      }

      public class SorcFlag
      {
          public string Text { get; set; }

          public sorcFlag Value { get; set; }
      }

      public class StateFlag
      {
          public string Text { get; set; }

          public stateFlag Value { get; set; }
      }

      /// <summary>
      /// Flag0, Flag01 and State_Flag0 hold values of the NPC enums flag, flag1 and flag3
      /// respectively.
      /// </summary>
      public class Flag0
      {
          public string Text { get; set; }

          public flag Value { get; set; }
      }

      public class Flag01
      {
          public string Text { get; set; }

          public flag1 Value { get; set; }
      }

      public class State_Flag0
      {
          public string Text { get; set; }

          public flag3 Value { get; set; }
      }

      /// <summary>
      /// Each of the 37 members is one distinct bit, from bit 0 (Count) to bit 36
      /// (Invisible_Custom); the long base is needed because the members from Quest_Give on lie
      /// above 32 bits.
      /// </summary>
      [Flags]
      public enum ItemFlag : long
        {
            Count = 0x000001,
            Drop = 0x0000002,
            Upgrade = 0x0000004,
            Exchange = 0x0000008,
            Trade = 0x0000010,

            Borken = 0x0000020,
            Made = 0x0000040,
            Mix = 0x0000080,
            Cash = 0x0000100,
            Lord = 0x0000200,

            No_Stash = 0x00000400,
            Change = 0x00000800,
            Composite = 0x00001000,
            Cashmoon = 0x00002000,
            Lent = 0x00004000,

            Rare = 0x00008000,
            Abs = 0x00010000,
            Not_Reform = 0x00020000,
            Zonemove_Del = 0x00040000,
            Trigger = 0x00080000,

            Trigger2 = 0x00100000,
            Raid_Special = 0x00200000,
            Quest = 0x00400000,
            Box = 0x00800000,
            Not_Tradeagent = 0x01000000,

            Durability = 0x02000000,
            Costume2 = 0x04000000,
            Socket = 0x08000000,
            Seller = 0x10000000,
            Castllan = 0x20000000,

            Letsparty = 0x40000000,
            Non_RVR = 0x80000000,
            /// <summary>
            /// Quest_Give is bit 32 (0x100000000), the first value that does not fit in an int.
            /// </summary>
            Quest_Give = 0x100000000,
            Toggle = 0x200000000,
            Compose = 0x400000000,

            Not_Single = 0x800000000,
            Invisible_Custom = 0x1000000000,

        }

      /// <summary>
      /// Titan through ArchMage take bits 0 to 8 while Pet sits at 0x800, bit 11, so bits 9 and 10
      /// are unassigned and a mask of every job is 0x1FF | 0x800 = 0x9FF.
      /// </summary>
      [Flags]
      public enum JobFlag : long
        {
            Titan = 0x00000001,
            Knight = 0x00000002,
            Healer = 0x00000004,
            Mage = 0x00000008,
            Rogue = 0x00000010,
  
            Sorcerer = 0x00000020,
            NightShadow = 0x00000040,
            ExRogue = 0x00000080,
            ArchMage = 0x00000100,
            Pet = 0x0000800,

        }




      /// <summary>
      /// SKILL
      /// </summary>
      [Flags]
      public enum skillFlag : long
      {
          /// <summary>
          /// Eighteen single-bit members occupy bits 0 to 17; NOTBLESS (0x2000) and NOT_BLESS
          /// (0x8000) are separate bits, so setting one does not set the other.
          /// </summary>
          SINGLEMODE = 0x000001,
          HELP = 0x000002,
          NOTHELP = 0x000004,
          ABSTIME = 0x000008,
          NOTDUPLICATE = 0x000010,

          NOCANCEL = 0x000020,
          COMBO = 0x000040,
          LOGOUT = 0x000080,
          INSTANT = 0x000100,
          GUILD = 0x000200,

          INFINITE = 0x000400,
          ZONE = 0x000800,
          SUMMON_NPC = 0x001000,
          NOTBLESS = 0x002000,
          ITEMSKILL = 0x004000,

          NOT_BLESS = 0x008000,
          NOT_SINGLE = 0x10000,
          TOGGLE = 0x20000,
      }
      /// <summary>
      /// SSF_APP_* members use bits 0 to 7 and SSF_USE_* members bits 16 to 23, so each USE value
      /// is its APP counterpart shifted left by 16, e.g. SSF_APP_FIRE 0x2 &lt;&lt; 16 = 0x20000 =
      /// SSF_USE_FIRE.
      /// </summary>
      [Flags]
      public enum sorcFlag : long
      {

         SSF_APP_CHARACTER = 0x000001,
        SSF_APP_FIRE = 0x000002,
        SSF_APP_WIND = 0x000004,
        SSF_APP_EARTH = 0x000008,
        SSF_APP_WATER = 0x000010,

        SSF_APP_HELLOUND = 0x00020,
        SSF_APP_ELENEN = 0x00040,
        SSF_APP_APET = 0x000080,
        SSF_USE_CHARACTER = 0x010000,
        SSF_USE_FIRE = 0x020000,

        SSF_USE_WIND = 0x040000,
        SSF_USE_EARTH= 0x080000,
        SSF_USE_WATER = 0x100000,
        SSF_USE_HELLOUND = 0x200000,
        SSF_USE_ELENEN = 0x400000,

     
        SSF_USE_APET = 0x800000,
      }
      /// <summary>
      /// STATE
      /// </summary>
      [Flags]
      public enum stateFlag :long
      {
          /// <summary>
          /// The eight members are bits 0 to 7, so every combination fits in one byte and the full
          /// mask is 0xFF.
          /// </summary>
          SCT_DEATH = 0x0001,
          SCT_WEAPON = 0x0002,
          SCT_SITDOWN = 0x0004,
          SCT_PEACEZONE = 0x0008,

          SCT_SHIELD = 0x0010,
          SCT_STAND = 0x0020,
          SCT_DARKNESS = 0x0040,
          SCT_NO_COOL_TIME = 0x0080,

      }
      //npcs
      [Flags]
      public enum flag : long
      {
          /// <summary>
          /// From IDC_SHOPPER to IDC_NPC_CHAOCITY each member is the next bit, bits 0 through 30.
          /// </summary>
          IDC_SHOPPER = 0x000001,
          IDC_FIRSTATTACK = 0x000002,
          IDC_ATTACK = 0x000004,
          IDC_MOVING = 0x000008,
          IDC_PEACEFUL = 0x000010,

          IDC_ZONEMOVER = 0x000020,
          IDC_CASTLEGUARD = 0x000040,
          IDC_REFINER = 0x000080,
          IDC_QUEST = 0x000100,
          IDC_CASTLETOWER = 0x000200,

          IDC_FMINERAL = 0x000400,
          IDC_FCROPS = 0x000800,
          IDC_FENERGY = 0x001000,
          IDC_FETERNAL = 0x002000,
          IDC_LORDSYMBOL = 0x004000,

          IDC_FREMISSION = 0x008000,
          IDC_FEVENT = 0x10000,
          IDC_FGUARD = 0x20000,
          IDC_FKEEPER = 0x40000,
          IDC_FGUILD = 0x80000,

          IDC_FMBOSS = 0x100000,
          IDC_FBOSS = 0x200000,
          IDC_FRESETSTAT = 0x400000,
          IDC_FCHANGEWEAPON = 0x800000,
          IDC_WARCASTLE = 0x1000000,

          IDC_DISPLAY_MAP = 0x2000000,
          IDC_QUEST_COLLECT = 0x4000000,
          IDC_NPC_PARTY = 0x08000000,
          IDC_NPC_RAID = 0x10000000,
          IDC_NPC_SUBCITY = 0x20000000,

          IDC_NPC_CHAOCITY = 0x40000000,
          IDC_NPC_HUNTERCITY = -0x80000000,



      }

      [Flags]
      public enum flag1 : long { 
      /// <summary>
      /// NPC1_TRADEAGENT through NPC1_TOTEM_ITEM are bits 0 to 10 in order.
      /// </summary>
      NPC1_TRADEAGENT = 0x000001,
     NPC1_OUTBOX = 0x000002,
     NPC1_FACTORY =  0x000004,

     NPC1_TRIGGER_CHOICE = 0x000008,
     NPC1_TRIGGER_KILL = 0x000010,

     NPC1_NOT_NPCPORTAL = 0x000020,
     NPC1_DONT_ATTACK = 0x000040,
     NPC1_AFFINITY = 0x000080,
     NPC1_SHADOW = 0x000100,

     NPC1_CRAFTING = 0x000200,
     NPC1_TOTEM_ITEM = 0x000400,

     NPC1_NOT_SHADOW = -0x80000000,

}
/// <summary>
        /// State
        /// </summary>
      [Flags]
      public enum flag3 : long
      {
          /// <summary>
          /// Members are listed out of numeric order; they are bits 7, 1, 3, 8 and 4, so all five
          /// together give 0x80 + 0x02 + 0x08 + 0x100 + 0x10 = 0x19A.
          /// </summary>
          NPC_STATE_STURN = 0x00000080,
          NPC_STATE_HOLD = 0x00000002,
          NPC_STATE_STONE = 0x00000008,
          NPC_STATE_SLEEP = 0x00000100,
          NPC_STATE_SILENT = 0x00000010,

      }












    }
}
