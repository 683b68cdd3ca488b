/*
 * Puts a cursor over a DataTable: a one-based row position, BOF and EOF tests, Move methods, field
 * access at the current row by index or name, and search, filter and delete on the table. Position
 * 0 means before the first row and Rows.Count + 1 means past the last; the indexers throw at
 * either end. Replacing the table through BaseDataTable, Recordset(DataTable) or Filter resets the
 * position to the first row, or to 0 for an empty table. The table field stays null until a
 * Recordset method or the BaseDataTable setter runs, so members that read it throw before then.
 */
using System;
using System.Linq;
using System.Data;
namespace KIOSK.CS
{
    class KIOSK_RS
    {
        private delegate void datachanged();
        /// <summary>
        /// One-based position of the current row, so the row at position p lives at index p - 1.
        /// </summary>
        private int rowid;
        private DataTable data;
        /// <summary>
        /// Only has a subscriber after a Recordset method runs; each such call adds
        /// HandleDataChange again, so it may run several times per change, always with the same
        /// result.
        /// </summary>
        private event datachanged OnDataChange;
        /// <summary>
        /// True before the first row or on an empty table: rowid 0 gives true, rowid 1 on a
        /// three-row table gives false.
        /// </summary>
        public bool BOF
        {
            get
            {
                if(rowid <= 0 || data.Rows.Count == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// True once the position passes the last row: on a three-row table rowid 4 gives true,
        /// rowid 3 gives false.
        /// </summary>
        public bool EOF
        {
            get
            {
                if (rowid > data.Rows.Count || data.Rows.Count == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public long RecordCount
        {
            get
            {
                return data.Rows.Count;
            }
        }
        public int AbsolutePosition
        {
            get
            {
                return rowid;
            }
            // Valid positions run from 1 to Rows.Count; 0 or a value past the row count throws.
            set
            {
                if (data.Rows.Count < value || value == 0)
                {
                    throw new System.Exception("Invalid Bookmark");
                }
                else
                {
                    rowid = value;
                }
            }
        }
        public DataTable BaseDataTable
        {
            get
            {
                return data;
            }
            // Replacing the table resets the position through the event when it has subscribers,
            // or by calling HandleDataChange directly, so the cursor never keeps a position from
            // the old table.
            set
            {
                data = value;
                if (OnDataChange != null) OnDataChange();
                else HandleDataChange();
            }
        }
        public void Recordset()
        {
            data = new DataTable();
            rowid = 0;
            OnDataChange += HandleDataChange;
        }
        /// <summary>
        /// Subscribing and then raising the event puts the cursor on row 1 of dt, or at 0 if dt has
        /// no rows.
        /// </summary>
        public void Recordset(DataTable dt)
        {
            data = dt;
            rowid = 0;
            OnDataChange += HandleDataChange;
            OnDataChange();
        }
        public void MoveFirst()
        {
            if (data.Rows.Count > 0)
            {
                rowid = 1;
            }
            else
            {
                throw new System.Exception("Either EOF or BOF is true or no records in collection");
            }
        }
        public void MoveLast()
        {
            if (data.Rows.Count > 0)
            {
                rowid = data.Rows.Count;
            }
            else
            {
                throw new System.Exception("Either EOF or BOF is true or no records in collection");
            }
        }
        /// <summary>
        /// Allowed up to position Rows.Count, so one call from the last row reaches Rows.Count + 1
        /// and EOF becomes true; a further call throws.
        /// </summary>
        public void MoveNext()
        {
            if (data.Rows.Count > 0 && rowid <= data.Rows.Count)
            {
                rowid++;
            }
            else
            {
                throw new System.Exception("Either EOF or BOF is true or no records in collection");
            }
        }
        /// <summary>
        /// Stops at 0: from row 1, one call reaches BOF and a further call throws.
        /// </summary>
        public void MovePrevious()
        {
            if (data.Rows.Count > 0 && rowid != 0)
            {
                rowid--;
            }
            else
            {
                throw new System.Exception("Either EOF or BOF is true or no records in collection");
            }
        }
        private void HandleDataChange()
        {
            if (data.Rows.Count > 0)
            {
                rowid = 1;
            }
            else
            {
                rowid = 0;
            }
        }
        /// <summary>
        /// Reading or writing outside the rows throws instead of returning null.
        /// </summary>
        public object this[int index]
        {
            get
            {
                if (!EOF && !BOF)
                {
                    return data.Rows[rowid - 1][index];
                }
                else
                {
                    throw new System.Exception("Either EOF or BOF is true");
                }
            }
            set
            {
                if (!BOF && !EOF)
                {
                    data.Rows[rowid - 1][index] = value;
                }
                else
                {
                    throw new System.Exception("Either EOF or BOF is true");
                }
            }
        }
        public object this[string FieldName]
        {
            get
            {
                if (!BOF && !EOF)
                {
                    return data.Rows[rowid - 1][FieldName];
                }
                else
                {
                    throw new System.Exception("Either EOF or BOF is true");
                }
            }
            set
            {
                if (!BOF && !EOF)
                {
                    data.Rows[rowid - 1][FieldName] = value;
                }
                else
                {
                    throw new System.Exception("Either EOF or BOF is true");
                }
            }
        }
        /// <summary>
        /// Compares string forms, so the int 5 and the string "5" match, and value must not be null
        /// because ToString is called on it. On a match the cursor moves to the first matching row
        /// and its one-based position is returned; otherwise the cursor stays put and -1 is
        /// returned.
        /// </summary>
        public int FindRow(string ColumnName, object value)
        {
            bool bFind = false;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (value.ToString() == data.Rows[i][ColumnName].ToString())
                {
                    rowid = i + 1;
                    bFind = true;
                    break;
                }
            }
            if (bFind == true)
            {
                return this.AbsolutePosition;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// A row matches only when every listed column equals the value at the same index, so value
        /// needs at least as many entries as ColumnName.
        /// </summary>
        public int FindRow(string[] ColumnName, object[] value)
        {
            bool bFind = false;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                bool bGood = true;
                for (int j = 0; j < ColumnName.Length; j++)
                {
                    if (value[j].ToString() != data.Rows[i][ColumnName[j]].ToString())
                    {
                        bGood = false;
                        break;
                    }
                }
                if (bGood == true)
                {
                    rowid = i + 1;
                    bFind = true;
                    break;
                }
            }
            if (bFind == true)
            {
                return this.AbsolutePosition;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// ColumnIndex is one-based here, unlike the integer indexer: ColumnIndex 1 reads column 0.
        /// </summary>
        public int FindRow(int ColumnIndex, object value)
        {
            bool bFind = false;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (value.ToString() == data.Rows[i][ColumnIndex - 1].ToString())
                {
                    rowid = i + 1;
                    bFind = true;
                    break;
                }
            }
            if (bFind == true)
            {
                return AbsolutePosition;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Rows that differ on any pair are removed from the underlying table itself. The
        /// current-row and pair-count checks both run before anything is removed.
        /// </summary>
        public void Filter(string[] ColumnName, object[] Value)
        {
            if (BOF || EOF)
            {
                throw new System.Exception("Either EOF or BOF is true");
            }
            if (ColumnName.Length != Value.Length)
            {
                throw new System.Exception("Mismatch in Name/Value pair");
            }
            // dum counts removed rows so that i - dum stays on the row now at that spot. With four
            // rows where index 1 fails, that row is removed and dum becomes 1, so at i = 2 the row
            // now at index 1, formerly index 2, is checked.
            int dum = 0;
            int data_Count = data.Rows.Count;
            for (int i = 0; i < data_Count; i++)
            {
                for (int j = 0; j < ColumnName.Length; j++)
                {
                    if (Value[j].ToString() != data.Rows[i - dum][ColumnName[j]].ToString())
                    {
                        data.Rows.RemoveAt(i - dum);
                        dum++;
                        break;
                    }
                }
            }
            // Assigning the same table again runs the data-change handling, which puts the cursor
            // back on the first remaining row, or at 0 if none remain.
            BaseDataTable = data;
        }
        /// <summary>
        /// Does nothing at BOF or EOF. After removal the position is unchanged, so it points at the
        /// row that followed, or past the end if the deleted row was last.
        /// </summary>
        public void DeleteRow()
        {
            if (!EOF)
            {
                if (rowid > 0)
                {
                    // DataRow.Delete marks the row and AcceptChanges then removes it from the
                    // collection, shifting later positions.
                    DataRow row = data.Rows[rowid - 1];
                    row.Delete();
                    // A row added since the last AcceptChanges is removed outright by Delete and
                    // becomes Detached, so AcceptChanges is only needed for rows that were already
                    // committed to the table.
                    if (row.RowState == DataRowState.Deleted) row.AcceptChanges();
                }
            }
        }
        public void Sort(string[] Fields)
        {

        }
    }
}
