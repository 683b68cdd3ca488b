/*
 * Wraps a DataTable in a one-based row cursor with BOF and EOF tests, moves, field access by index
 * or name, searches, filtering and row deletion. Every read and write goes through rowid, where 0
 * sits before the first row and row count plus one sits after the last. The class has no
 * constructor, so data starts null until Recordset(), Recordset(DataTable) or the BaseDataTable
 * setter runs, and no other member can work before then. Filter and Recordset(DataTable) raise
 * OnDataChange, whose handler puts the cursor on row 1, or on 0 for an empty table.
 */
using System;
using System.Linq;
using System.Data;

namespace KIOSK.CS
{
    class KIOSK_RS

       
    {
        /// <summary>
        /// True before the first row or on an empty table, where BOF and EOF are both true.
        /// </summary>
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
        /// <summary>
        /// True once the cursor passes the last row; with 3 rows, rowid 4 makes EOF true.
        /// </summary>
        public bool EOF
        {
            get
            {
                if (rowid > data.Rows.Count || data.Rows.Count == 0)
                    return true;
                else
                    return false;
            }
        }
        public long RecordCount
        {
            get
            {
                return (data.Rows.Count);
            }
        }
        /// <summary>
        /// Setting 0 or a value above the row count throws; with 5 rows, 5 is accepted and 6
        /// throws.
        /// </summary>
        public int AbsolutePosition
        {
            get
            {
                return (rowid);
            }
            set
            {
                if (data.Rows.Count < value || value == 0)
                    throw new Exception("Invalid Bookmark");
                else
                    rowid = value;
            }
        }
        public DataTable BaseDataTable
        {
            get
            {
                return (data);
            }
            // OnDataChange resets the cursor to row 1, or to 0 for an empty table, through
            // HandleDataChange.
            set
            {
                data = value;
                if (OnDataChange != null) OnDataChange();
                else HandleDataChange();
            }
        }
        /// <summary>
        /// Starts an empty table with the cursor at 0 and subscribes HandleDataChange, so later
        /// BaseDataTable assignments raise the event. Each call adds another subscription, but the
        /// handler only sets rowid, so repeats give the same cursor.
        /// </summary>
        public void Recordset()
        {
            data = new DataTable();
            rowid = 0;
            OnDataChange += new datachanged(HandleDataChange);
        }
        /// <summary>
        /// Keeps a reference to dt rather than a copy, so Filter and DeleteRow remove rows from the
        /// caller's table. Raising OnDataChange at the end puts the cursor on row 1, or 0 if dt has
        /// no rows.
        /// </summary>
        public void Recordset(DataTable dt)
        {
            data = dt;
            rowid = 0;
            OnDataChange += new datachanged(HandleDataChange);
            OnDataChange();
        }
        public void MoveFirst()
        {
            if (data.Rows.Count > 0)
                rowid = 1;
            else
                throw new Exception("Either EOF or BOF is true or no records in collection");
        }
        public void MoveLast()
        {
            if (data.Rows.Count > 0)
                rowid = data.Rows.Count;
            else
                throw new Exception("Either EOF or BOF is true or no records in collection");
        }
        /// <summary>
        /// Allowed up to one step past the last row: with 3 rows, rowid 3 moves to 4, where EOF is
        /// true, and a further call throws.
        /// </summary>
        public void MoveNext()
        {
            if (data.Rows.Count > 0 && rowid <= data.Rows.Count)
                rowid++;
            else
                throw new Exception("Either EOF or BOF is true or no records in collection");
        }
        /// <summary>
        /// Can step from row 1 to 0, making BOF true; calling again at 0 throws.
        /// </summary>
        public void MovePrevious()
        {
            if (data.Rows.Count > 0 && rowid != 0)
                rowid--;
            else
                throw new Exception("Either EOF or BOF is true or no records in collection");
        }
        private void HandleDataChange()
        {
            if (data.Rows.Count > 0)
                rowid = 1;
            else
                rowid = 0;
        }
        /// <summary>
        /// Turns the one-based cursor into a zero-based row index, so rowid 2 reads data.Rows[1].
        /// The column index here is zero-based, unlike FindRow(int, object).
        /// </summary>
        public object this[int index]
        {
            get
            {
                if (EOF == true || BOF == true)
                    throw new Exception("Either EOF or BOF is true");
                else
                    return (data.Rows[rowid - 1][index]);
            }
            set
            {
                if (BOF == true || EOF == true)
                    throw new Exception("Either EOF or BOF is true");
                else
                    data.Rows[rowid - 1][index] = value;
            }
        }
        public object this[String FieldName]
        {
            get
            {
                if (BOF == true || EOF == true)
                    throw new Exception("Either EOF or BOF is true");
                else
                    return (data.Rows[rowid - 1][FieldName]);
            }
            set
            {
                if (BOF == true || EOF == true)
                    throw new Exception("Either EOF or BOF is true");
                else
                    data.Rows[rowid - 1][FieldName] = value;
            }
        }
        /// <summary>
        /// Compares the text of value and of each cell, so 5 matches a cell holding "5". The first
        /// match moves the cursor and returns its one-based position; with no match the cursor
        /// stays and -1 is returned. value must not be null, since ToString is called on it.
        /// </summary>
        public int FindRow(String ColumnName, object value)
        {
            int i;
            bool flag = false;
            for (i = 0; i < data.Rows.Count; i++)
            {
                if (value.ToString() == data.Rows[i][ColumnName].ToString())
                {
                    rowid = i + 1;
                    flag = true;
                    break;
                }
            }
            if (flag == true)
                return (AbsolutePosition);
            else
                return (-1);
        }
        /// <summary>
        /// A row matches only when every column equals its value as text; value needs at least as
        /// many entries as ColumnName. An empty ColumnName array matches the first row.
        /// </summary>
        public int FindRow(String[] ColumnName, object[] value)
        {
            int i, j;
            bool flag = false;
            for (i = 0; i < data.Rows.Count; i++)
            {
                bool matchflag = true;
                for (j = 0; j < ColumnName.Length; j++)
                {
                    if (value[j].ToString() != data.Rows[i][ColumnName[j]].ToString())
                    {
                        matchflag = false;
                        break;
                    }
                }
                if (matchflag == true)
                {
                    rowid = i + 1;
                    flag = true;
                    break;
                }
            }
            if (flag == true)
                return (AbsolutePosition);
            else
                return (-1);
        }
        /// <summary>
        /// ColumnIndex is one-based: 1 reads column 0.
        /// </summary>
        public int FindRow(int ColumnIndex, object value)
        {
            int i;
            bool flag = false;
            for (i = 0; i < data.Rows.Count; i++)
            {
                if (value.ToString() == data.Rows[i][ColumnIndex - 1].ToString())
                {
                    rowid = i + 1;
                    flag = true;
                    break;
                }
            }
            if (flag == true)
                return (AbsolutePosition);
            else
                return (-1);
        }
        /// <summary>
        /// Keeps only rows whose every listed column matches as text, deleting the rest from the
        /// table in place. The cursor must be on a row first.
        /// </summary>
        public void Filter(String[] ColumnName, object[] Value)
        {
            if (BOF == true || EOF == true)
                throw new Exception("Either EOF or BOF is true");
            if (ColumnName.Length != Value.Length)
                throw new Exception("Mismatch in Name/Value pair");

            // j counts removed rows, so i - j follows the shrinking table: with rows A, B, C and B
            // removed at i = 1, i = 2 then reads index 1, which now holds C.
            int j = 0;
            int recordcount = data.Rows.Count;
            for (int i = 0; i < recordcount; i++)
            {
                for (int k = 0; k < ColumnName.Length; k++)
                {
                    if (Value[k].ToString() != data.Rows[i - j][ColumnName[k]].ToString())
                    {
                        data.Rows.RemoveAt(i - j);
                        j++;
                        break;
                    }
                }
            }
            // Reassigning the same table resets the cursor to row 1, or to 0 if nothing matched.
            BaseDataTable = data;
        }
        /// <summary>
        /// Takes the current row out of the table. The position is unchanged.
        /// </summary>
        public void DeleteRow()
        {
            // After removal the same rowid points at the row that followed; removing the last row
            // leaves rowid one past the end, so EOF becomes true.
            if (EOF != true && rowid > 0)
                data.Rows.RemoveAt(rowid - 1);
        }
        public void Sort(String[] Fields)
        {
        }
        private delegate void datachanged();
        private event datachanged OnDataChange;
        /// <summary>
        /// One-based cursor shared by every member: 0 is before the first row, row count plus one
        /// is after the last.
        /// </summary>
        private int rowid;
        private DataTable data;
    }
}
