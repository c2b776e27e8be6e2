/*
 * Small enums for a firewall rule's scope, port protocol and profile, each starting at 0.
 */
namespace RenlaNix
{
      public enum Scopes
      {
        Any = 0,
        Subnet = 1
      }

      public enum PortTypes
      {
        TCP = 0,
        UDP = 1
      }

      public enum Profiles
      {
        Standard = 0,
        Domain = 1
      }
}
