/*
 * Provides the confirmation texts tied to loading clips and playlists on fill or key channels,
 * grouped in the nested InfoMsg class. The outer class declares no entries, and its private
 * constructor lets no outside code create one. InfoMsg holds eleven entries, a QUESTION heading
 * and ten questions, each passing a key beginning with PLAYRECSTATE_INFOMSG_ and an English
 * default text to the JallaDexDefinition constructor.
 */
using System;

namespace JallaDex
{
    [Serializable()]
    public class PlayRecStateMachine : JallaDexDefinition
    {
        private PlayRecStateMachine(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

        /// <summary>
        /// InfoMsg derives from JallaDexDefinition directly, not from the outer class. It is
        /// marked Serializable on its own, since nesting does not pass that attribute on.
        /// </summary>
        [Serializable()]
        public class InfoMsg : JallaDexDefinition
        {
            /// <summary>
            /// Private to InfoMsg, so the outer class cannot call it either, and the eleven fields
            /// below are the only InfoMsg values.
            /// </summary>
            private InfoMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

            /// <summary>
            /// The type is written in full as PlayRecStateMachine.InfoMsg, which inside this class
            /// names the same type as plain InfoMsg.
            /// </summary>
            public static PlayRecStateMachine.InfoMsg QUESTION = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_QUESTION", "Question");
            /// <summary>
            /// Each key reads LOAD, then what is loaded (CLIP, KEY, FILL, PL, KEYPL or FILLPL),
            /// then ON and FILLCHAN or KEYCHAN; for example, LOADKEYPLONFILLCHAN pairs with the
            /// question about a key playlist on a fill channel.
            /// </summary>
            public static PlayRecStateMachine.InfoMsg LOADCLIPONFILLCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADCLIPONFILLCHAN", "Are you sure you want to load this clip on this fill channel ?");
            public static PlayRecStateMachine.InfoMsg LOADKEYONFILLCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADKEYONFILLCHAN", "Are you sure you want to load this key clip on this fill channel ?");
            public static PlayRecStateMachine.InfoMsg LOADCLIPONKEYCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADCLIPONKEYCHAN", "Are you sure you want to load this clip on this key channel ?");
            public static PlayRecStateMachine.InfoMsg LOADFILLONKEYCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADFILLONKEYCHAN", "Are you sure you want to load this fill clip on this key channel ?");
            public static PlayRecStateMachine.InfoMsg LOADKEYONKEYCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADKEYONKEYCHAN", "Are you sure you want to load this key clip on this key channel ?");
            public static PlayRecStateMachine.InfoMsg LOADPLONFILLCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADPLONFILLCHAN", "Are you sure you want to load this playlist on this fill channel ?");
            public static PlayRecStateMachine.InfoMsg LOADKEYPLONFILLCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADKEYPLONFILLCHAN", "Are you sure you want to load this key playlist on this fill channel ?");
            public static PlayRecStateMachine.InfoMsg LOADPLONKEYCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADPLONKEYCHAN", "Are you sure you want to load this playlist on this key channel ?");
            public static PlayRecStateMachine.InfoMsg LOADFILLPLONKEYCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADFILLPLONKEYCHAN", "Are you sure you want to load this fill playlist on this key channel ?");
            public static PlayRecStateMachine.InfoMsg LOADKEYPLONKEYCHAN = new PlayRecStateMachine.InfoMsg("PLAYRECSTATE_INFOMSG_LOADKEYPLONKEYCHAN", "Are you sure you want to load this key playlist on this key channel ?");
        }
    }
}
