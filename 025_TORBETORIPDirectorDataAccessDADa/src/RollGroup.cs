/*
 * Builds a display name for a group of players, identified by a byte ID, from each player's name
 * or program number and channel letter.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal class RollGroup : IDARollGroup 
  {
    public byte ID { get; private set; }
    public string Name { get; private set; }
    public List<IDAPlayerItem> Players { get; private set; }

    public RollGroup(byte _id, List<IDAPlayerItem> _player)
    {
      ID = _id;
      Players = _player;

      if (Players != null && Players.Count > 0)
      {
        Name = "";

        for (int i = 0; i < Players.Count; i++)
        {
          Players[i].SetDefaultName();

          string[] _splittedName = Players[i].DefaultName.Value.Split('_');

          // Only the first player's default name gives a prefix, its first two '_'-separated
          // parts, and only when it has more than two: "X_Y_Z" gives "X_Y ".
          if (i == 0 && _splittedName.Length > 2)
            Name += _splittedName[0] + "_" + _splittedName[1] + " ";

          // A renamed player shows its own name, otherwise "PGM" plus its number; either way its
          // channel letter follows in parentheses.
          if (Players[i].DefaultName.Value != Players[i].Name.Value)
            Name += Players[i].Name.Value + " (" + MulticamUtilities.GetLetterForChannelMPlaylist((int)Players[i].IndexChannel) + ") / ";
          else
            Name += "PGM" + Players[i].Num.Value + " (" + MulticamUtilities.GetLetterForChannelMPlaylist((int)Players[i].IndexChannel) + ") / ";
        }

        // Removes the final "/ " separator; with a null or empty player list Name stays null.
        Name = Name.Substring(0, Name.Length - 2);
      }
    }
  }
}
