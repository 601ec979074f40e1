/*
 * Server targets; LIVE is 0, so an unset value reads as LIVE.
 */
namespace DecksAndDungeons.Server
{
        public enum Servers { LIVE, TEST, LOCAL }
}
