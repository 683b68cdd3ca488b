/*
 * Gives a DataTable a one-based cursor in the style of a recordset: BOF and EOF tests, moves,
 * field access, searches, filtering and row deletion. The constructor runs Recordset(), so a new
 * object holds an empty table with the handler subscribed and the cursor at 0. Every field access
 * maps rowid to data.Rows[rowid - 1]. Replacing the table through Recordset(DataTable),
 * BaseDataTable or Filter raises OnDataChange, which resets the cursor to row 1, or 0 for an empty
 * table.
 */
using System;
using System.Linq;
using System.Data;

namespace KIOSK.CS
{
    class RecordSet

       
    {
        /// <summary>
        /// Both BOF and EOF are true on an empty table, so a loop testing either stops at once.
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
        /// Reached when rowid passes the last row; with 2 rows, rowid 3 is EOF.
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
        /// Only a nonzero value not above the row count is taken; 0 or Count + 1 throws.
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
            // Raising OnDataChange puts the cursor on row 1, or on 0 when the new table is empty.
            set
            {
                data = value;
                // The constructor's Recordset() call has already subscribed HandleDataChange, so
                // the event is raised without a null check.
                OnDataChange();
            }
        }
        public RecordSet()
        {
            Recordset();
        }
        /// <summary>
        /// Ordinary method, not a constructor, which the constructor runs. This one leaves the
        /// cursor at 0, so BOF stays true even if rows are added later.
        /// </summary>
        public void Recordset()
        {
            data = new DataTable();
            rowid = 0;
            OnDataChange += new datachanged(HandleDataChange);
        }
        /// <summary>
        /// Stores dt by reference, so Filter and DeleteRow change the caller's table. Calling it
        /// after construction subscribes HandleDataChange a second time, which only repeats the
        /// same cursor reset.
        /// </summary>
        public void Recordset(DataTable dt)
        {
            data = dt;
            rowid = 0;
            OnDataChange += new datachanged(HandleDataChange);
            OnDataChange();
        }
        /// <summary>
        /// Throws on an empty table instead of leaving the cursor at 0.
        /// </summary>
        public void MoveFirst()
        {
            if (data.Rows.Count > 0)
                rowid = 1;
            else
                throw new Exception("Either EOF or BOF is true or no records in collection");
        }
        /// <summary>
        /// With 4 rows the cursor lands on 4.
        /// </summary>
        public void MoveLast()
        {
            if (data.Rows.Count > 0)
                rowid = data.Rows.Count;
            else
                throw new Exception("Either EOF or BOF is true or no records in collection");
        }
        /// <summary>
        /// Steps from the last row to one past it, where EOF is true; from that position it throws.
        /// </summary>
        public void MoveNext()
        {
            if (data.Rows.Count > 0 && rowid <= data.Rows.Count)
                rowid++;
            else
                throw new Exception("Either EOF or BOF is true or no records in collection");
        }
        /// <summary>
        /// From row 1 this reaches 0, where BOF is true; from 0 it throws.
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
        /// The getter and setter throw unless the cursor is on a row, then use a zero-based column
        /// index: rowid 3 with index 0 reads the first column of data.Rows[2].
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
        /// Matches by comparing ToString() text, so the integer 7 equals a cell holding "7". On
        /// success the cursor moves to that one-based row and the position is returned; otherwise
        /// -1 comes back and the cursor stays. A null value throws.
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
        /// Every name/value pair must match for a row to count; value is indexed alongside
        /// ColumnName, so it must be at least as long.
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
        /// ColumnIndex counts from 1 here: passing 2 checks column index 1.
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
        /// Removes, in place, each row where any listed column differs as text from its value, then
        /// resets the cursor. Throws first if the cursor is off a row or the arrays differ in
        /// length.
        /// </summary>
        public void Filter(String[] ColumnName, object[] Value)
        {
            if (BOF == true || EOF == true)
                throw new Exception("Either EOF or BOF is true");
            if (ColumnName.Length != Value.Length)
                throw new Exception("Mismatch in Name/Value pair");

            // Removals shift later rows down, so the row index is i - j, with j the rows removed
            // so far: with four rows and rows 0 and 2 removed, i = 3 reads index 1.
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
            // Assigning the filtered table raises OnDataChange, putting the cursor on row 1, or 0
            // when no row passed.
            BaseDataTable = data;
        }
        /// <summary>
        /// Takes the current row out of the table. The cursor does not move.
        /// </summary>
        public void DeleteRow()
        {
            // The cursor keeps its number, so it now points at the following row; if the last row
            // went, rowid is one past the end and EOF turns true.
            if (EOF != true && rowid > 0)
                data.Rows.RemoveAt(rowid - 1);
        }
        public void Sort(String[] Fields)
        {
        }
        private delegate void datachanged();
        private event datachanged OnDataChange;
        /// <summary>
        /// One-based position: 0 before the first row, row count plus one after the last.
        /// </summary>
        private int rowid;
        private DataTable data;
    }
}
