using System;
using System.Linq;
using System.Data;

namespace KIOSK.CS
{
    class RecordSet
    {
        private int rowid;

        private DataTable data;
        private delegate void datachanged();
        private event datachanged OnDataChange;

        public bool BOF
        {
            get
            {
                if (rowid <= 0 || data.Rows.Count == 0)
                    return true;
                else
                    return false;
            }

            
        }
        public bool EOF
        {
            get {
                if (rowid > data.Rows.Count || data.Rows.Count == 0)
                    return true;
                else
                    return false;
            }
        }

        public long RecordCount
        {
            get { return data.Rows.Count; }
        }
        public int AbsolutePosition
        {
            get
            {
                return rowid;
            }
            set
            {
                if (data.Rows.Count < value || value == 0)
                    throw new Exception("Invalid Bookmark");
                rowid = value;
            }
        }
        public DataTable BaseDataTable
        {
            get { return data; }
            set
            {
                data = value;
                OnDataChange();
            }
        }


        public RecordSet()
        {
            Recordset();
        }

        public void Recordset()
        {
            data = new DataTable();
            rowid = 0;
            OnDataChange += new datachanged(HandleDataChange);
        }

        public void Recordset(DataTable dt)
        {
            data = dt;
            rowid = 0;
            OnDataChange += new datachanged(HandleDataChange);

            OnDataChange();
        }


        public void MoveFirst()
        {
            if (data.Rows.Count <= 0)
                throw new Exception("Either EOF or BOF is true or no records in collection");

            rowid = 1;
        }


        public void MoveLast()
        {
            if (data.Rows.Count <= 0)
                throw new Exception("Either EOF or BOF is true or no records in collection");

            rowid = data.Rows.Count;
        }

        public void MoveNext()
        {
            if (data.Rows.Count <= 0 || rowid > data.Rows.Count)
                throw new Exception("Either EOF or BOF is true or no records in collection");

            rowid++;
        }

        public void MovePrevious()
        {
            if (data.Rows.Count <= 0 || rowid == 0)
                throw new Exception("Either EOF or BOF is true or no records in collection");

            rowid--;
        }

        void HandleDataChange()
        {
            if (data.Rows.Count > 0)
                rowid = 1;
            else
                rowid = 0;
        }

        public object this[int index]
        {
            get {
                
              if (EOF ||  BOF)
                throw new Exception("Either EOF or BOF is true");

                return data.Rows[rowid - 1][index];
            }
            set
            {
                if (BOF || EOF)
                    throw new Exception("Either EOF or BOF is true");

                data.Rows[rowid-1][index] = value;
            }

        }

        public object this[string FieldName]
        {
            get
            {
                if (BOF || EOF)
                    throw new Exception("Either EOF or BOF is true");

                return data.Rows[rowid - 1][FieldName];
            }
            set
            {
                if (BOF || EOF)
                    throw new Exception("Either EOF or BOF is true");

                data.Rows[rowid - 1][FieldName] = value;
            }

        }

        public int FindRow(string ColumnName, object value)
        {
            int i;
            bool found = false;

            for (i = 0; i < data.Rows.Count; i++)
            {
                if (value.ToString() == data.Rows[i][ColumnName].ToString())
                {
                    rowid = i + 1;
                    found = true;
                    break;
                }
            }

            if (found)
                return AbsolutePosition;
            else 
                return -1;
        }

        public int FindRow(string[] ColumnName, object[] value)
        {
            int i, i1;
            bool found = false;

            for (i = 0; i < data.Rows.Count; i++)
            {
                bool EQ = true;
                for (i1 = 0; i1 < ColumnName.Length; i1++)
                {
                    if (value[i1].ToString() != data.Rows[i][ColumnName[i1]].ToString())
                    {
                        EQ = false;
                        break;
                    }
                }

                if (EQ)
                {
                    rowid = i + 1;
                    found = true;
                    break;
                }
            }

            if (found)
                return AbsolutePosition;
            else
                return -1;
        }

        public int FindRow(int ColumnIndex, object value)
        {
            int i;
            bool found = false;

            for (i = 0; i < data.Rows.Count; i++)
            {
                if (value.ToString() == data.Rows[i][ColumnIndex-1].ToString())
                {
                    rowid = i + 1;
                    found = true;
                    break;
                }
            }

            if (found)
                return AbsolutePosition;
            else
                return - 1;
        }

        public void Filter(string[] ColumnName, object[] Value)
        {
            if (BOF || EOF)
                throw new Exception("Either EOF or BOF is true");

            if (ColumnName.Length != Value.Length)
                throw new Exception("Mismatch in Name/Value pair");

            int failedcounter = 0;
            int total_row = data.Rows.Count;
            for (int i = 0; i < total_row; i++)
            {
                for(int j = 0; j < ColumnName.Length; j++)
                {
                    if (Value[j].ToString() != data.Rows[i - failedcounter][ColumnName[j]].ToString())
                    {
                        data.Rows.RemoveAt(i - failedcounter);
                        failedcounter++;
                        break;
                    }
                }
            }

            BaseDataTable = data;
        }


        public void DeleteRow()
        {
            if (!EOF && rowid > 0)
            {
                data.Rows.RemoveAt(rowid - 1);
            }
        }

        public void Sort(string[] Fields)
        {
        }


    }
}
