/*
 * Gives a DataTable a movable one-row cursor with field access, navigation, search, filtering and
 * aggregates. The cursor rowid is 1-based: 1 to RecordCount are rows, 0 is the before-first
 * position and RecordCount+1 the after-last one. The indexers read and write the row at rowid-1,
 * while the BOF and EOF getters both test and clamp the cursor, so reading them can move it.
 * Whenever a table or DataSet is supplied, HandleDataChange reconciles the working table with the
 * DataSet's first table and resets the cursor.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace RALBERO
{
    public class Recordset
    {
        private delegate void datachanged();
        private int rowid;
        private DataTable data;
        private DataSet dsmain;
        /// <summary>
        /// Raised by the DataTable and DataSet constructors and the BaseDataTable and BaseDataSet
        /// setters, with HandleDataChange as its handler; the parameterless constructor does not
        /// raise it, so that instance starts on an empty table at position 0.
        /// </summary>
        private event Recordset.datachanged OnDataChange;
        /// <summary>
        /// Set by each indexer read or write; ToString formats it.
        /// </summary>
        public RecordFields objRecordFields;

        public Recordset()
        {
            dsmain = new DataSet();
            data = new DataTable();
            rowid = 0;
            OnDataChange += new Recordset.datachanged(this.HandleDataChange);
        }

        public Recordset(DataTable dt)
        {
            data = dt;
            rowid = 0;
            OnDataChange += new Recordset.datachanged(this.HandleDataChange);
            OnDataChange();
        }

        public Recordset(DataSet ds)
        {
            dsmain = ds;
            data = ds.Tables[0];
            rowid = 0;
            OnDataChange += new Recordset.datachanged(this.HandleDataChange);
            OnDataChange();
        }

        /// <summary>
        /// Switches to the DataSet's first table when no table is set or the row counts differ,
        /// then puts the cursor on row 1, or 0 for an empty table. Example: the DataSet table has
        /// 10 rows and BaseDataTable is given a 3-row table, so the 10-row table replaces it; a
        /// table with the same count would be kept.
        /// </summary>
        void HandleDataChange()
        {
            if(data==null)
            {
                //no datatable
                data = dsmain.Tables[0];
            }
            else if(dsmain!=null && dsmain.Tables.Count>0 && data.Rows.Count!=dsmain.Tables[0].Rows.Count)
            {
                //number of rows in local data table & dataset doesnt match
                data = dsmain.Tables[0];
            }
            if (data.Rows.Count > 0)
            {
                rowid = 1;
            }
            else
            {
                rowid = 0;

            }
        }

        public RecordFields this[int index]
        {
            get
            {
                // EOF is tested first and, on an empty table, sets rowid to 1 before throwing; the
                // setter's BOF-first order leaves it at 0.
                if (EOF || BOF)
                    throw new Exception("Either EOF or BOF is true");
                objRecordFields = new RecordFields(data.Rows[rowid-1][index]);
                return objRecordFields;
            }
            set
            {
                if (BOF || EOF)
                    throw new Exception("Either EOF or BOF is true");
                // Only the wrapped object is copied into the row, then the cell is re-read so
                // objRecordFields holds what the row now contains.
                data.Rows[rowid-1][index] = value.value;
                objRecordFields = new RecordFields(data.Rows[rowid-1][index]);
            }
        }

        public RecordFields this[String FieldName]
        {
            get
            {
                if (BOF || EOF)
                    throw new Exception("Either EOF or BOF is true");

                objRecordFields = new RecordFields(data.Rows[rowid-1][FieldName]);
                return objRecordFields;
            }
            set
            {
                if (BOF || EOF)
                    throw new Exception("Either EOF or BOF is true");

                data.Rows[rowid-1][FieldName] = value.value;
                objRecordFields = new RecordFields(data.Rows[rowid-1][FieldName]);
            }
        }

        public RecordFields Fields(String FieldName)
        {
            //Similar to recordset.fields in ADODB
            return this[FieldName];
        }

        public RecordFields Fields(int Index)
        {
            //Datarow equavalent of recordset.fields in ADODB
            return this[Index];
        }

        public bool BOF
        {
            get
            {
                if (rowid <= 0 || data.Rows.Count == 0)
                {
                    rowid = 0;
                    return true;
                }
                return false;
            }
        }

        public bool EOF
        {
            get
            {
                // Clamps a cursor past the last row to RecordCount+1: with 3 rows, a cursor of 7
                // becomes 4, and an empty table gives 1.
                if(rowid>data.Rows.Count || data.Rows.Count==0)
                {
                    rowid = data.Rows.Count+1;
                    return true;
                }
                return false;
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
            set
            {
                // Accepts 1 to RecordCount: with 3 rows, 3 is taken while 0 or 4 throws.
                if (data.Rows.Count < value || value == 0)
                    throw new Exception("Invalid Bookmark");
                rowid = value;
            }
        }

        public DataTable BaseDataTable
        {
            get { return data; }
            // Replacing the table runs the resync, which may swap it for the DataSet's first table
            // and resets the cursor to 1 or 0.
            set { data = value; OnDataChange(); }
        }

        public DataSet BaseDataSet
        {
            get { return dsmain; }
            set { dsmain = value; data = dsmain.Tables[0]; OnDataChange(); }
        }

        public void MoveFirst()
        {
            if(data.Rows.Count<=0)
                throw new Exception("Either EOF or BOF is true or no records in collection");
            rowid =1;
        }

        public void MoveLast()
        {
            if (data.Rows.Count <= 0)
                throw new Exception("Either EOF or BOF is true or no records in collection");
            rowid=data.Rows.Count;
        }

        public void MoveNext()
        {
            // Allowed while rowid is at most RecordCount, so from the last row it steps to
            // RecordCount+1, the EOF position; one more call throws.
            if (data.Rows.Count <= 0 || rowid>data.Rows.Count )
                throw new Exception("Either EOF or BOF is true or no records in collection");
            rowid++;
        }

        public void MovePrevious()
        {
            // From row 1 this steps to 0, the BOF position; a further call throws.
            if (data.Rows.Count <= 0 || rowid==0)
                throw new Exception("Either EOF or BOF is true or no records in collection");
            rowid--;
        }

        public void Move(int howmanyrecords)
        {
            if (data.Rows.Count <= 0 || rowid==0)
                throw new Exception("Either EOF or BOF is true or no records in collection");
            // The step has no bounds of its own; the EOF and BOF reads below clamp it. With 3 rows
            // at row 2, Move(5) gives 7, which EOF turns into 4; Move(-5) gives -3, which EOF
            // leaves and BOF turns into 0.
            rowid += howmanyrecords;
            if (EOF)
            {
                //do nothing
            }
            else if (BOF)
            {
                //do nothing
            }
        }

        public int FindRow(String ColumnName, Object value)
        {
            int counter; 
            bool found = false;
            // Scans from the first row whatever the cursor's position and compares string forms,
            // so the int 5 matches the text 5 and a DBNull cell matches an empty string. A hit
            // moves the cursor there; a miss returns -1 and leaves it in place.
            for (counter = 0; counter < data.Rows.Count; counter++)
            {
                if (value.ToString() == data.Rows[counter][ColumnName].ToString())
                {
                    rowid = counter + 1;
                    found = true;
                    break;
                }
            }
 
            if(found)
            {
                /* return the found index */
                return (this.AbsolutePosition);
            }
            else
            {
                /* return -1 as the desired value not found in the collection */
                return (-1);
            }
        }

        public int FindRow(String[] ColumnName, Object[] value)
        {
            int totalrows=data.Rows.Count;
            int countcolumns=ColumnName.Length;
            int counter, counter2; 
            
            bool found=false;
            
            for (counter = 0; counter < totalrows; counter++ )
            {
                bool actualfound=true;
                // A row matches only if every listed column matches, so value must hold at least
                // as many entries as ColumnName; an empty ColumnName array matches the first row
                // at once.
                for (counter2 = 0; counter2 < countcolumns; counter2++)
                {
                    if (value[counter2].ToString() != data.Rows[counter][ColumnName[counter2]].ToString())
                    {
                        actualfound = false;
                        break;
                    }
                }
                if (actualfound)
                {
                    rowid = counter + 1;
                    found=true;
                    break;
                }
            }

            if (found)
            {
                /* return the found index */
                return (this.AbsolutePosition);
            }
            else
            {
                /* return -1 as the desired value not found in the collection */
                return (-1);
            }
        }

        public int FindRow(int ColumnIndex, Object value)
        {
            int counter;
            
            bool found = false;
            
            for (counter = 0; counter < data.Rows.Count; counter++)
            {
                // ColumnIndex is 1-based here, unlike the 0-based int indexer: ColumnIndex 1
                // compares column 0.
                if (value.ToString() == data.Rows[counter][ColumnIndex-1].ToString())
                {
                    rowid = counter+1;
                    found = true;
                    break;
                }
            }
     
            if(found)
            {
                /* return the found index */
                return (this.AbsolutePosition);
            }
            else
            {
                /* return -1 as the desired value not found in the collection */
                return (-1);
            }
        }

        public void DefinePrimaryKey(String PrimaryColumnName)
        {
            /*This function defines which column should be mapped
             * as primary key for the recordset. Normally this should
             * be used at design time. Not adviced to be used in applications/
             * Once defined, FindPK can be used to fetch a perticular row
             * by the specified value.
             * */
            System.Data.DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = new DataColumn();
            PrimaryKeyColumns[0] = data.Columns[PrimaryColumnName];
            data.PrimaryKey = PrimaryKeyColumns;
        }

        public DataRow FindPK(Object Key)
        {
            // Needs DefinePrimaryKey first, else Rows.Find throws MissingPrimaryKeyException;
            // returns null when no row matches and does not move the cursor.
            return (data.Rows.Find(Key));
        }

        public DataRow FindSequentialy(String ColumnName, Object Key)
        {
            int count;
            DataRow dr=null;

            for (count = 0; count < this.RecordCount; count++)
            {
                // Object.Equals needs matching type and value, so unlike FindRow an Int32 5 cell
                // does not match a Long 5 or the string 5. Returns null on no match and leaves the
                // cursor alone.
                if (Object.Equals(data.Rows[count][ColumnName], Key))
                {
                    dr = data.Rows[count];
                    break;
                }
            }
            return dr;
        }

        public bool SeekAtPosition(String ColumnName, Object Key)
        {
            // Searches forward from the current row, not the first. A match returns true with the
            // cursor on it; no match leaves the cursor at RecordCount+1. Starting at BOF or EOF
            // returns false.
            if (!EOF && !BOF)
            {
                while (!EOF)
                {
                    /*THE WHILE LOOP SHOULD HIT BEFOR EOF IS TRUE OR
                     EVAL THERE IS NO MATCHING ROW*/
                    if (Object.Equals(this[ColumnName].value, Key))
                        return true;
                    MoveNext();
                }
            }
            return false;
        }

        public void Filter(String[] ColumnName, Object[] Value)
        {
            if (BOF || EOF)
                throw new Exception("Either EOF or BOF is true");
            if (ColumnName.Length != Value.Length)
                throw new Exception("Mismatch in Name/Value pair");

            /*
             * Since rows will get deleted if not meeting the criteria
             * rows remaining will shift upwards. Thus it is to be tracked
             * and compenstated so as to not to leave any row undone
             * */

            int offset=0;
            int totalrows = data.Rows.Count;

            for (int counter = 0; counter < totalrows; counter++)
            {
                for(int counter2 = 0; counter2<ColumnName.Length;counter2++)
                {
                    // Failing rows are removed outright, not marked deleted. offset counts
                    // removals so counter-offset stays on the next unchecked row: with rows A, B,
                    // C where B fails, counter 1 removes index 1, and counter 2 then reads index
                    // 1, which now holds C.
                    if (Value[counter2].ToString() != data.Rows[counter - offset][ColumnName[counter2]].ToString())
                    {
                        data.Rows.RemoveAt(counter - offset);
                        offset++;
                        break;
                    }
                }
            }
            // Reassigning the table runs the resync, which resets the cursor to the first
            // remaining row, or 0 if none remain.
            BaseDataTable = data;
        }

        public void Filter(String ColumnName, Object Value)
        {
            String[] cn = new String[1];
            Object[] vl = new Object[1];

            cn[0] = ColumnName;
            vl[0] = Value;
            this.Filter(cn, vl);
        }

        public Object AggregateFn(String Expr, String Filter)
        {
            // DataTable.Compute evaluates the aggregate over the rows passing the filter
            // expression, an empty filter meaning all rows; the cursor is not used.
            return data.Compute(Expr, Filter);
        }

        public Object AggregateFn(String Expr)
        {
            return AggregateFn(Expr, "");
        }

        /// <summary>
        /// The EOF read clamps the cursor first, so only a cursor on a row deletes. With 3 rows at
        /// row 3, deleting leaves 2 rows and rowid 3, which is now EOF.
        /// </summary>
        public void DeleteRow()
        {
            // The row is taken out of Rows; the cursor does not move.
            if (!EOF)
                if(rowid>0)
                    data.Rows.RemoveAt(rowid - 1);
        }

        public override String ToString()
        {
            // Formats the field from the most recent indexer access, which may belong to an
            // earlier row; there is nothing to format until an indexer has been used.
            return objRecordFields.value.ToString();
        }
    }
}
