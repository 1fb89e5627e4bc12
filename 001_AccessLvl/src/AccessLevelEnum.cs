/*
 * Numbers the four access levels, 1 to 4, that Manager checks and assigns.
 */
namespace AccessLvl
{
  public enum AccessLevelEnum : int { BASE = 1, ADVANCED = 2, SETUP = 3, READONLY=4 };

}
