/*
 * Keeps the account records in an in-memory table keyed by integer ID and moves them to and from
 * an XML file, encrypting each text field with 3DES under Global.KEY. LoadAccounts fills the table
 * from the file, or creates an empty Accounts file when none exists. The add, modify and delete
 * methods change only the table, so nothing reaches disk until SaveAccounts rewrites the whole
 * file. A separate file holds an MD5 hash of a key string, written by SaveMD5 and read back by
 * LoadMD5.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;


using System.Collections;
using OpenNETCF.Security.Cryptography;

namespace PocketPasswordWallet
{
    public class DataEngine
    {
        /// <summary>
        /// Maps an int ID to an account object. Every loader, saver and editor below reads or
        /// writes this one table.
        /// </summary>
        Hashtable items;

        /// <summary>
        /// Both file names are relative, so they resolve against the process's current directory.
        /// </summary>
        string filename = "PPW.xml";
        string filemd5 = "PPWData.dat";

        public DataEngine()
        {
            items = new Hashtable();
        }

        public void LoadAccounts()
        {
            // These locals are declared outside the loop, so an Account element that lacks a field
            // or an ID attribute keeps the value read for the previous element.
            int id = 0;
            string username = "";
            string password = "";
            string desc = "";
            string nm = "";
            string unm = "";
            string pwd = "";
            string dsc = "";
            string nam = "";

            FileInfo fp = new FileInfo(filename);

            if (fp.Exists)
            {
                
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                XmlNode elem = doc.DocumentElement;
                foreach(XmlNode child in elem.ChildNodes)
                {
                    // Only Account elements update the ID, but the field loop below runs for every
                    // child of the root.
                    if (child.LocalName.Equals("Account"))
                    {
                        foreach (XmlAttribute attri in child.Attributes)
                            if (attri.Name == "ID") id = Convert.ToInt32(attri.InnerText);
                    }
                    XmlNodeList nodes = child.ChildNodes;
                    foreach (XmlNode nodo in nodes)
                    {
                        if (nodo.Name == "name") nam = nodo.InnerText;
                        if (nodo.Name == "username") unm = nodo.InnerText;
                        if (nodo.Name == "password") pwd = nodo.InnerText;
                        if (nodo.Name == "description") dsc = nodo.InnerText;
                    }
                    // An ID already in Global.Engine is skipped, so a duplicate ID in the file
                    // keeps its first entry and Hashtable.Add does not throw.
                    if (!Global.Engine.ExistAccount(id))
                    {
                            
                            // Every field is stored as Base64 ciphertext, so each one goes through
                            // Decrypt3DES before the account is built in plain text.
                            nm = Global.Engine.Decrypt3DES(nam);
                            username = Global.Engine.Decrypt3DES(unm);
                            password = Global.Engine.Decrypt3DES(pwd);
                            desc = Global.Engine.Decrypt3DES(dsc);

                            account temp = new account(id, nm, username, password, desc);
                            items.Add(id, temp);
                        
                    }
                } 
            }
            else
            {
                // With no file present, writes an empty Accounts root, so the next load finds a
                // valid document with no children.
                XmlTextWriter textWriter = new XmlTextWriter(filename, null);
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("", "Accounts", "");
                textWriter.WriteEndElement();
                textWriter.Flush();
                textWriter.Close();    

            }
        }
        
        public bool SaveAccounts()
        {
                // Builds the XML in memory and writes it to disk only after the last element is
                // closed, so an exception while encrypting or writing leaves the old file as it
                // was.
                MemoryStream ms = new MemoryStream();
                XmlTextWriter tw = new XmlTextWriter(ms, null);
                try
                {
                    tw.WriteStartDocument();
                    tw.WriteStartElement("", "Accounts", "");
                    // Hashtable key order is unspecified, so Account elements may come out in any
                    // order; the ID attribute, not the position, carries each record's identity.
                    ICollection keys = items.Keys;
                    string usr, pwd, nm, nom, unm, pas, dsc, dscenc;
                    
                    account temp;

                    foreach (int key in keys)
                    {
                        temp = (account)items[key];
                        nm = temp.getName();
                        usr = temp.getUsername();
                        pwd = temp.getPassword();
                        dsc = temp.getDesc();
                        
                        // Each field is encrypted on its own with the same key and IV, and
                        // Decrypt3DES reverses this during LoadAccounts.
                        nom = Global.Engine.Encrypt3DES(nm);
                        unm = Global.Engine.Encrypt3DES(usr);
                        pas = Global.Engine.Encrypt3DES(pwd);
                        dscenc = Global.Engine.Encrypt3DES(dsc);

                        tw.WriteStartElement("", "Account", "");
                        tw.WriteStartAttribute("", "ID", "");
                        tw.WriteString(key.ToString());
                        tw.WriteEndAttribute();
                        tw.WriteStartElement("", "name", "");
                        tw.WriteString(nom);
                        tw.WriteEndElement();
                        tw.WriteStartElement("", "username", "");
                        tw.WriteString(unm);
                        tw.WriteEndElement();
                        tw.WriteStartElement("", "password", "");
                        tw.WriteString(pas);
                        tw.WriteEndElement();
                        tw.WriteStartElement("", "description", "");
                        tw.WriteString(dscenc);
                        tw.WriteEndElement();
                        tw.WriteEndElement();
                    }
                    tw.WriteEndElement();
                    tw.Flush();
                    // Replaces the whole file with the buffered bytes; the table itself is not
                    // changed by saving.
                    File.WriteAllBytes(filename, ms.ToArray());

                    MessageBox.Show("Salvataggio completato con successo!");
                    return true;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;

                }
                finally
                {
                    if (tw != null)
                        tw.Close();

                }
            

        }


        public account getAccount(int id)
        {
            // Returns null when the ID is absent, because the Hashtable indexer yields null for a
            // missing key.
            return (account)items[id];
        }

        public bool ExistAccount(int id)
        {

            return (items.ContainsKey(id));
        }

        public ArrayList getAllAccounts()
        {
            ArrayList ret = new ArrayList();
            ICollection keys = items.Keys;
            account x;
            foreach (int key in keys)
            {
                
                x = (account)items[key];
                ret.Add(x);
            }

            return ret;
        }

        /// <summary>
        /// Gives the new account the lowest unused positive ID: with keys 1, 2 and 4, i goes 1, 2,
        /// 3 and stops at 3.
        /// </summary>
        public void createAccount(String AccountName, String Username, String Password,String desc)
        {
            int i = 1;
            while(items.ContainsKey(i)) i++;
            account temp = new account(i, AccountName, Username, Password, desc);
            items.Add(i, temp);

        }

        public void deleteAccount(int id)
        {

            items.Remove(id);

        }
        public void modifyAccount(int id, string AccountName, string Username, string Password, string desc)
        {
            account temp = new account(id, AccountName, Username, Password, desc);
            // The indexer replaces an existing entry or adds a new one, so an unknown ID creates a
            // record instead of failing.
            items[id] = temp;
        }

        public void changeKey(String newKey)
        {

        }

        public String Encrypt3DES(String datastr)
        {

            TripleDESCryptoServiceProvider des3 = new TripleDESCryptoServiceProvider();

            // Unicode encoding gives two bytes per character, so a 12-character key, the length
            // change_key requires, becomes 24 bytes.
            byte[] key = System.Text.Encoding.Unicode.GetBytes(Global.KEY);
            // The same IV is used for every value, so equal plain texts give equal ciphertexts.
            byte[] IV = System.Text.Encoding.Unicode.GetBytes("asde");
            des3.Key = key;
            des3.IV = IV;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(datastr);
            
            byte[] dataenc = des3.EncryptValue(data);
            return Convert.ToBase64String(dataenc);

        }
        public string EncryptMD5(String datastr)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            byte[] data = System.Text.Encoding.ASCII.GetBytes(datastr);

            byte[] dataenc = md5.ComputeHash(data);
            // The 16 hash bytes are read back as UTF-16 text, giving an 8-character string and not
            // a hex string.
            return System.Text.Encoding.Unicode.GetString(dataenc, 0, dataenc.Length);

        }

        public String Decrypt3DES(String cipherstr)
        {

            TripleDESCryptoServiceProvider des3 = new TripleDESCryptoServiceProvider();
            byte[] key = System.Text.Encoding.Unicode.GetBytes(Global.KEY);
            byte[] IV = System.Text.Encoding.Unicode.GetBytes("asde");

            des3.Key = key;
            des3.IV = IV;
            byte[] data = Convert.FromBase64String(cipherstr);

            byte[] datadec = des3.DecryptValue(data);

            return System.Text.Encoding.UTF8.GetString(datadec, 0, datadec.Length);

        }

        /// <summary>
        /// Rewrites the hash file on each call; WriteLine adds a newline that LoadMD5 strips.
        /// </summary>
        public void SaveMD5(String datastr)
        {
            String md = EncryptMD5(datastr);

            FileStream fs = new FileStream(filemd5, FileMode.Create, FileAccess.Write);
            StreamWriter w = new StreamWriter(fs);
            w.WriteLine(md);
            w.Close();
            fs.Close();
        }
        public String LoadMD5()
        {

            FileStream fs = new FileStream(filemd5, FileMode.Open, FileAccess.Read);
            StreamReader r = new StreamReader(fs, new UTF8Encoding(false), false);
            String cipherstr = r.ReadToEnd();
            r.Close();
            fs.Close();
            // Cuts off the trailing newline that SaveMD5 wrote with WriteLine, so the result
            // matches what EncryptMD5 returned.
            return cipherstr.Substring(0, cipherstr.Length - Environment.NewLine.Length);
        }
        public Boolean verifyMD5File()
        {

            FileInfo fp = new FileInfo(filemd5);

            // Checks only that the hash file exists, not what it contains.
            if (fp.Exists) return true;
            else return false;
        }
        

    }
}
