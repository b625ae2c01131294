/*
 * Holds one stored account in plain text, with an ID plus name, username, password and
 * description. DataEngine builds one from each decrypted XML record and reads it back through the
 * getters when saving.
 */
using System;

namespace PocketPasswordWallet
{
    public class account
    {
        private String NAME;
        private String USERNAME;
        private String PASSWORD;
        private String DESC;
        private int ID;

        public account() { }

        /// <summary>
        /// DataEngine passes the table key as id, which SaveAccounts writes out as the ID
        /// attribute.
        /// </summary>
        public account(int id, String name, String username, String password, String desc)
        {
            ID = id;
            NAME = name;
            USERNAME = username;
            PASSWORD = password;
            DESC = desc;
        }

        public void setName(String name) { NAME = name; }
        public String getName() { return NAME; }

        public void setUsername(String username) { USERNAME = username; }
        public void setID(int id) { ID = id; }
        public void setDesc(String desc) { DESC = desc; }
        public String getUsername() { return USERNAME; }
	
        public void setPassword(String password) { PASSWORD = password; }
        public String getPassword() { return PASSWORD; }

        public int getID() { return ID; }
        public String getDesc() { return DESC; }

    }
}
