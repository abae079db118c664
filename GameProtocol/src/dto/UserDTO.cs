/*
 * Serializable user record with an id, a name and a win count.
 */
using System;


namespace GameProtocol.dto
{
    [Serializable]
    public class UserDTO
    {
        /// <summary>
        /// 角色Id
        /// </summary>
        public int id = -1;

        /// <summary>
        /// 账号
        /// </summary>
        public string name = "";

        /// <summary>
        /// 胜利次数
        /// </summary>
        public int winCount = 0;


        /// <summary>
        /// Keeps the initializer defaults, so id reads -1 and winCount 0 until set.
        /// </summary>
        public UserDTO()
        {

        }

        /// <summary>
        /// this. is needed because parameters id and name shadow the fields; win maps to winCount.
        /// </summary>
        public UserDTO(int id, string name,int win)
        {
            this.id = id;
            this.name = name;
            winCount = win;
        }
    }
}
