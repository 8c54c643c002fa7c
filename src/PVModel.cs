/*
 * Stores and reads photovoltaic module records (supplier, module name, Voc, Isc, Vmp, Imp, Beta
 * and an IsUser flag) in the PVModule table of a SQLite file. Every public method opens the one
 * shared connection, puts a new parameterized command into the shared command field, runs it, then
 * disposes that command and closes the connection in a finally block. Rows are addressed by the
 * supplier and module pair. Two calls running at once on one instance would share both the
 * connection and the command field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;

namespace MPPT
{
    class PVModel
    {
        /// <summary>
        /// One connection reused by every method; it is opened at the start of each call and closed
        /// in its finally block, so it stays closed between calls.
        /// </summary>
        private SQLiteConnection conn;
        /// <summary>
        /// Replaced on every call; each finally disposes whichever command is stored here at that
        /// moment.
        /// </summary>
        private SQLiteCommand comm;

        public PVModel(string dbPath)
        {
            // Appends the fixed file name to the given directory, so a dbPath of C:\data gives
            // "Data Source=C:\data\PVModule.db"; nothing is opened until a method runs.
            conn = new SQLiteConnection("Data Source=" + dbPath + @"\PVModule.db");
        }

        /// <summary>
        /// Returns true when at least one row matches both supplier and module.
        /// </summary>
        public bool CheckPVModuleExisted(string supplier, string module)
        {
            int count = 0;
            // Open sits before the try, so if opening fails the finally block does not run.
            conn.Open();
            try
            {
                comm = new SQLiteCommand(conn);
                comm.CommandText = "Select count(*) From PVModule Where Supplier = @p1 and Module = @p2";
                comm.Parameters.AddWithValue("@p1", supplier);
                comm.Parameters.AddWithValue("@p2", module);
                SQLiteDataReader rd = comm.ExecuteReader();
                // count(*) yields exactly one row, so this loop reads a single value.
                while (rd.Read())
                    count = Convert.ToInt32(rd[0]);
                rd.Close();
                rd.Dispose();
            }
            finally
            {
                comm.Dispose();
                conn.Close();
            }
            if (count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Inserts a new row without checking for an existing supplier and module pair;
        /// CheckPVModuleExisted can be called first for that.
        /// </summary>
        public void CreatePVModule(string supplier, ModuleInfo info)
        {
            conn.Open();
            try
            {
                comm = new SQLiteCommand(conn);
                comm.CommandText = "Insert Into PVModule (Supplier,Module,Voc,Isc,Vmp,Imp,Beta,IsUser) Values (@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)";
                comm.Parameters.AddWithValue("@p1", supplier);
                comm.Parameters.AddWithValue("@p2", info.ModuleName);
                comm.Parameters.AddWithValue("@p3", info.Voc);
                comm.Parameters.AddWithValue("@p4", info.Isc);
                comm.Parameters.AddWithValue("@p5", info.Vmp);
                comm.Parameters.AddWithValue("@p6", info.Imp);
                comm.Parameters.AddWithValue("@p7", info.Beta);
                comm.Parameters.AddWithValue("@p8", info.IsUser);
                comm.ExecuteNonQuery();
            }
            finally
            {
                comm.Dispose();
                conn.Close();
            }
        }

        /// <summary>
        /// Changes only the five electrical values; supplier, module name and IsUser keep their
        /// stored values. If no row matches, nothing changes and no error is raised.
        /// </summary>
        public void UpdatePVModule(string supplier, ModuleInfo info)
        {
            conn.Open();
            try
            {
                comm = new SQLiteCommand(conn);
                comm.CommandText = "Update PVModule Set Voc=@p1,Isc=@p2,Vmp=@p3,Imp=@p4,Beta=@p5 Where Supplier=@p6 and Module=@p7";
                comm.Parameters.AddWithValue("@p1", info.Voc);
                comm.Parameters.AddWithValue("@p2", info.Isc);
                comm.Parameters.AddWithValue("@p3", info.Vmp);
                comm.Parameters.AddWithValue("@p4", info.Imp);
                comm.Parameters.AddWithValue("@p5", info.Beta);
                comm.Parameters.AddWithValue("@p6", supplier);
                comm.Parameters.AddWithValue("@p7", info.ModuleName);
                comm.ExecuteNonQuery();
            }
            finally
            {
                comm.Dispose();
                conn.Close();
            }
        }

        /// <summary>
        /// Removes every row that matches the supplier and module pair.
        /// </summary>
        public void DeletePVModule(string supplier, string module)
        {
            conn.Open();
            try
            {
                comm = new SQLiteCommand(conn);
                comm.CommandText = "Delete From PVModule Where Supplier=@p1 and Module=@p2";
                comm.Parameters.AddWithValue("@p1", supplier);
                comm.Parameters.AddWithValue("@p2", module);
                comm.ExecuteNonQuery();
            }
            finally
            {
                comm.Dispose();
                conn.Close();
            }
        }

        /// <summary>
        /// Returns true when the IsUser value read is 0, and also when no row matches, because
        /// count stays 0. If several rows match, the last one read decides. For example, a row with
        /// IsUser = 1 gives false.
        /// </summary>
        public bool CheckIsDefault(string supplier, string module)
        {
            int count = 0;
            conn.Open();
            try
            {
                comm = new SQLiteCommand(conn);
                comm.CommandText = "Select IsUser From PVModule Where Supplier = @p1 and Module = @p2";
                comm.Parameters.AddWithValue("@p1", supplier);
                comm.Parameters.AddWithValue("@p2", module);
                SQLiteDataReader rd = comm.ExecuteReader();
                while (rd.Read())
                    count = Convert.ToInt32(rd[0]);
                rd.Close();
                rd.Dispose();
            }
            finally
            {
                comm.Dispose();
                conn.Close();
            }
            if (count == 0)
                return true;
            else
                return false;
        }

        public List<string> GetSuppliers()
        {
            List<string> l = new List<string>();
            conn.Open();
            try
            {
                comm = new SQLiteCommand(conn);
                // Distinct with Order by returns each supplier once, in sorted order.
                comm.CommandText = "Select Distinct Supplier From PVModule Order by Supplier";
                SQLiteDataReader rd = comm.ExecuteReader();
                while (rd.Read())
                    l.Add(rd[0].ToString());
                rd.Close();
                rd.Dispose();
            }
            finally
            {
                comm.Dispose();
                conn.Close();
            }
            return l;
        }

        /// <summary>
        /// Returns an empty list when the supplier has no rows. Without an Order by, rows come back
        /// in whatever order SQLite yields them. IsUser is not selected, so it stays unset on the
        /// returned objects.
        /// </summary>
        public List<ModuleInfo> GetModuleInfos(string supplier)
        {
            List<ModuleInfo> l = new List<ModuleInfo>();
            conn.Open();
            try
            {
                comm = new SQLiteCommand(conn);
                comm.CommandText = "Select Module,Voc,Isc,Vmp,Imp,Beta From PVModule Where Supplier = @p1";
                comm.Parameters.AddWithValue("@p1", supplier);
                SQLiteDataReader rd = comm.ExecuteReader();
                while (rd.Read())
                {
                    ModuleInfo info = new ModuleInfo();
                    info.ModuleName = rd[0].ToString();
                    info.Voc = Convert.ToDouble(rd[1]);
                    info.Isc = Convert.ToDouble(rd[2]);
                    info.Vmp = Convert.ToDouble(rd[3]);
                    info.Imp = Convert.ToDouble(rd[4]);
                    info.Beta = Convert.ToDouble(rd[5]);
                    l.Add(info);
                }
                rd.Close();
                rd.Dispose();
            }
            finally
            {
                comm.Dispose();
                conn.Close();
            }
            return l;
        }
    }
}
