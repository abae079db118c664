/*
 * Serializable battle invitation payload with the initiator's name and whether the invitation was
 * accepted.
 */
using System;

namespace GameProtocol.dto
{
    [Serializable]
    public class BattleDTO
    {
        public string userName;
        //发起者名字

        public bool isAccept;
        //是否同意
        public BattleDTO()
        {

        }
        /// <summary>
        /// Copies both arguments; the empty constructor leaves userName null and isAccept false.
        /// </summary>
        public BattleDTO(string name,bool accept)
        {
            userName = name;
            isAccept = accept;
        }
    }
}
