/*
 * Wraps MySQL access and cuts 32-pixel icons out of sprite-sheet images. It keeps two separate
 * connection paths: the constructors and ObtenerConeccion build the Mysql connection used by
 * Consulta and ejecutar, while Connect builds the private _conn used by Query and Close. Query
 * also stores its result in _dt, which the dt property exposes. The four Icon methods share one
 * cropping routine and differ only in which sheet file they load.
 */
using System;
using System.Data;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.IO;
using System.Windows.Forms;

namespace Torvorio.DATA_CNN
{
    public class Coneccion
    {
        private MySqlConnection _conn;
        private DataTable _dt;
        public DataTable dt
        {
            get { return _dt; }
        }

        /// <summary>
        /// The config file sits beside the executable, and the bool constructor reads its [cfg -
        /// MySQL] section.
        /// </summary>
        public static string INI = Application.StartupPath + "\\config.cfg";

        public string Host { get; set; }
        public string User { get; set; }
        public string Pass { get; set; }
        public string DataBase { get; set; }

        public MySqlConnection Mysql { get; set; }
        public MySqlCommand MysqlCom { get; set; }
        public MySqlDataAdapter MysqlDaAd { get; set; }

        public Coneccion()
        {

        }
        /// <summary>
        /// Stores the credentials and builds the connection object without opening it.
        /// </summary>
        public Coneccion(string pHost, string pUser, string pPass, string pDataBase)
        {
            this.Host = pHost;
            this.User = pUser;
            this.Pass = pPass;
            this.DataBase = pDataBase;
            this.ObtenerConeccion();
        }
        /// <summary>
        /// When no config file exists, writes default values first and then reads the four MySQL
        /// keys back through IniFile. Only the MySQL section is read here.
        /// </summary>
        public Coneccion(bool pBool)
        {
            if (!File.Exists(INI))
            {
                // The file must exist before IniFile is created so the keys below can be found on
                // first run.
                StreamWriter _W = new StreamWriter(INI);
                _W.WriteLine("[cfg - MySQL]");
                _W.WriteLine("Host=127.0.0.1");
                _W.WriteLine("User=root");
                _W.WriteLine("Password=root");
                _W.WriteLine("Database=2015_data");
                _W.WriteLine("Path=");
                _W.WriteLine("PathItemall=");
                _W.WriteLine("PathName=");
                _W.WriteLine("PathSMC=");
                _W.WriteLine("[Path_Ship]");
                _W.WriteLine("USA=File//");
                _W.WriteLine("[Path_Pre]");
                _W.WriteLine("USA=File//");
                _W.Close();
            }
            IniFile _INI = new IniFile(INI);
            this.Host = _INI.IniReadValue("cfg - MySQL", "Host");
            this.User = _INI.IniReadValue("cfg - MySQL", "User");
            this.Pass = _INI.IniReadValue("cfg - MySQL", "Password");
            this.DataBase = _INI.IniReadValue("cfg - MySQL", "Database");
            this.ObtenerConeccion();
        }
        /// <summary>
        /// Only creates the connection object on fixed port 3306. No server is contacted until a
        /// query opens it.
        /// </summary>
        public void ObtenerConeccion()
        {
            MySqlConnectionStringBuilder mysqlCSB = new MySqlConnectionStringBuilder();
            mysqlCSB.Server = this.Host;
            mysqlCSB.UserID = this.User;
            mysqlCSB.Password = this.Pass;
            mysqlCSB.Database = this.DataBase;
            mysqlCSB.Port = 3306;
            this.Mysql = new MySqlConnection(mysqlCSB.ConnectionString);
        }

        /// <summary>
        /// Fill opens and closes the closed connection by itself. The local _dt hides the field, so
        /// dt is not updated here.
        /// </summary>
        public System.Data.DataTable Consulta(string Consulta)
        {
            MysqlDaAd = new MySqlDataAdapter(Consulta, Mysql);
            DataTable _dt = new DataTable();
            MysqlDaAd.Fill(_dt);
            return _dt;
        }

        /// <summary>
        /// Returns true only when at least one row was affected. For example, an UPDATE that
        /// matches no rows returns false.
        /// </summary>
        public bool ejecutar(string comando)
        {
            bool result = false;
            int Filas = 0;
            this.MysqlCom = new MySqlCommand(comando, this.Mysql);
            Mysql.Open();
            try
            {
                Filas = this.MysqlCom.ExecuteNonQuery();
            }
            finally
            {
                // The connection is closed even when the command throws, and the exception still
                // reaches the caller.
                Mysql.Close();
            }
            if (Filas > 0)
            {
                result = true;
            }
            return result;
        }

        //imagebtn
        public Bitmap IconItem(int Texture_id, int Texture_row, int Texture_col)
        {
            Image LoadTexture;


            // The relative path resolves against the working directory, not StartupPath. A missing
            // sheet makes FromFile throw.
            LoadTexture = Image.FromFile("Image/ItemBtn" + Texture_id.ToString() + ".png");



            Bitmap result = new Bitmap(32, 32);
            Graphics graph = Graphics.FromImage(result);
            // The sheet is a grid of 32-pixel tiles. Row 2, column 3 gives the source rectangle
            // (96, 64, 32, 32), which is copied to (0, 0).
            int Y = Texture_row * 32;
            Rectangle rec = new Rectangle(Texture_col * 32, Y, 32, 32);
            graph.DrawImage(LoadTexture, 0, 0, rec, GraphicsUnit.Pixel);
            graph.Dispose();
            LoadTexture.Dispose();
            return result;
        }
        /// <summary>
        /// Same crop as IconItem, read from the SkillBtn sheets.
        /// </summary>
        public Bitmap IconSkill(int Texture_id, int Texture_row, int Texture_col)
        {
            Image LoadTexture;
            LoadTexture = Image.FromFile("Image/SkillBtn" + Texture_id.ToString() + ".png");

            Bitmap result = new Bitmap(32, 32);
            Graphics graph = Graphics.FromImage(result);
            int Y = Texture_row * 32;
            Rectangle rec = new Rectangle(Texture_col * 32, Y, 32, 32);
            graph.DrawImage(LoadTexture, 0, 0, rec, GraphicsUnit.Pixel);
            graph.Dispose();
            LoadTexture.Dispose();
            return result;
        }

        /// <summary>
        /// Same crop, read from the ActionBtn sheets.
        /// </summary>
        public Bitmap IconAction(int TextureID, int TextureRow, int TextureCol)
        {
            Image LoadTexture;
            LoadTexture = Image.FromFile("Image/ActionBtn" + TextureID.ToString() + ".png");

            Bitmap result = new Bitmap(32, 32);
            Graphics graph = Graphics.FromImage(result);
            int Y = TextureRow * 32;
            Rectangle rec = new Rectangle(TextureCol * 32, Y, 32, 32);
            graph.DrawImage(LoadTexture, 0, 0, rec, GraphicsUnit.Pixel);
            graph.Dispose();
            LoadTexture.Dispose();
            return result;
        }
        /// <summary>
        /// Same crop, read from the SealBtn sheets.
        /// </summary>
        public Bitmap IconOpt(int TextureID, int TextureRow, int TextureCol)
        {
            Image LoadTexture;
            LoadTexture = Image.FromFile("Image/SealBtn" + TextureID.ToString() + ".png");

            Bitmap result = new Bitmap(32, 32);
            Graphics graph = Graphics.FromImage(result);
            int Y = TextureRow * 32;
            Rectangle rec = new Rectangle(TextureCol * 32, Y, 32, 32);
            graph.DrawImage(LoadTexture, 0, 0, rec, GraphicsUnit.Pixel);
            graph.Dispose();
            LoadTexture.Dispose();
            return result;
        }

        public Boolean Connect(String host, String id, String pw, String db, Int32 port = 3306)
        {
            // Closes any earlier _conn before it is replaced.
            if (_conn != null) _conn.Close();
            String conString = String.Format("server={0};user id={1}; password={2}; database={3}; port={4}; ", host, id, pw, db, port);
            // With pooling off, each Open makes a new physical connection. Text is exchanged as
            // latin1.
            conString += "pooling=false;Charset=latin1;Respect Binary Flags=false;";
            try
            {
                // A true result only means the object was built. The server is first reached in
                // Query.
                _conn = new MySqlConnection(conString);
                return true;
            }
            catch (MySqlException e)
            {
                System.Console.WriteLine("Error connecting to the server: " + e.Message);
            }

            return false;
        }

        public DataTable Query(String strQuery)
        {
            // Requires an earlier Connect. If Open throws, _dt keeps the previous table.
            _conn.Open();
            MySqlDataAdapter da = new MySqlDataAdapter(strQuery, _conn);
            // A new table replaces the field, so dt holds the latest Query result.
            _dt = new DataTable();
            try
            {
                da.Fill(_dt);
            }
            finally
            {
                _conn.Close();
            }

            return _dt;
        }

        public void Close()
        {
            // Does nothing before Connect, and leaves the Mysql connection untouched.
            if (_conn != null) _conn.Close();
        }
    }
}
