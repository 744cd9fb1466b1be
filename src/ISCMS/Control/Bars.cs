/*
 * A timeline strip control that draws coloured horizontal segments for one goods item or job,
 * built from tables in MainForm.data, over a row of vertical tick lines. Each background paint
 * takes a static mutex and draws the scale. It then selects rows in IdentifyBarContext, turns them
 * into Bar segments in GenerateCurrentContextBarResutset and fills them in GenerateBars, so
 * barArrayList holds the segments of the latest paint. Mouse handlers hit-test the pointer's X
 * against that list: a move restarts a timer whose tick opens a balloon for the segment under a
 * resting pointer, and a click in the job view may open a status box. Perspective_ID picks the
 * goods (0 and 2) or job (1) logic, while Option_ID and Is_Event pick the data view.
 * m_ValuePerPixel and m_ValueDifference set the scale and offset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Threading;
using Hasan;
using Pritavik;
using ISCMS.DataAccess;


namespace ISCMS.Control
{
    /// <summary>
    /// Summary description for Bars.
    /// </summary>
    /// 
    public class Bars : CustomLabel
    {
        /// <summary>
        /// Static, so it is shared by every Bars instance and background paints of all strips run
        /// one at a time; OnPaintBackground releases it on each of its return paths.
        /// </summary>
        private static Mutex mut = new Mutex();
        private static Thread m_WorkerThread;

        /// <summary>
        /// Selects the logic branch throughout the class: the vacant balloon labels 0 as raw
        /// material, 1 as job and 2 as finished goods, and click handling treats any other value
        /// like 1.
        /// </summary>
        private  int perspective_ID = new int();
        public int Perspective_ID
        {
            get { return perspective_ID; } 
            set{ perspective_ID = value;}
        }

        /// <summary>
        /// In goods views 0 filters rows by Goods_ID and 1 matches a Date column against the Tag
        /// control's text; in the job view it chooses between two rules for which bars are kept.
        /// </summary>
        private int option_ID = new int();
        public int Option_ID
        {
            get { return option_ID; }
            set { option_ID = value; }
        }

        /// <summary>
        /// For goods perspectives, true draws one segment per transaction row sized by its Unit,
        /// and false draws stacked stock columns from a single row; it also decides which balloon a
        /// hover opens.
        /// </summary>
        private bool is_Event = new bool();
        public bool Is_Event
        {
            get { return is_Event; }
            set { is_Event = value; }
        }

        /// <summary>
        /// The goods or job key used in row filters and in the fallback data query.
        /// </summary>
        private int iD =new int() ;
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        /// <summary>
        /// Static, so one switch turns hover balloons and segment clicks on or off for every Bars
        /// instance at once.
        /// </summary>
        public static bool Is_HoverEnable = true;


        /// <summary>
        /// Created disabled with a one-second interval, then replaced by a fresh 500 ms timer on
        /// each mouse move; its tick is what finally opens a balloon.
        /// </summary>
        private System.Windows.Forms.Timer TimerBar;

        private string tag = "";
        /// <summary>
        /// A plain string property with its own field, unrelated to the control named Tag that
        /// other methods look up with Controls.Find, which matches control names rather than this
        /// value.
        /// </summary>
        public  string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Origin of the job timeline, parsed with DateTime.Parse on every job paint, so it must
        /// hold a parseable date before a job strip paints; being static, all strips share it.
        /// </summary>
        public static string m_Start_Date = "";
        /// <summary>
        /// Scroll amount that OnPaintBackground turns into the pixel offset temp as
        /// m_ValueDifference × 100 × m_ValuePerPixel; for example 2 at the default scale gives 100.
        /// </summary>
        public   float  m_ValueDifference = 0;
        /// <summary>
        /// Scale factor: goods segments are value × this pixels long, job bars use 100 × this
        /// pixels per day, and tick lines are 100 × this apart, so 0.5 gives 50-pixel days.
        /// </summary>
        public float m_ValuePerPixel = 0.5F;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Private members

        private bool m_IsDefault = false;

        /// <summary>
        /// Reference box for placing the image, text and focus rectangle; left, right, top and
        /// bottom alignments read its edges while centred alignments use the control's own size.
        /// </summary>
        private Rectangle contentRect;

        /// <summary>
        /// Top and bottom pixel rows of the drawn digits, recomputed by FindFontBounds at the start
        /// of each scale drawing.
        /// </summary>
        private float fontBoundY1;
        private float fontBoundY2;

        /// <summary>
        /// Checked by Bar_MouseMove to choose between waiting for the timer and opening a balloon
        /// at once; Timer_Tick clears it after each tick.
        /// </summary>
        private bool _Is_Mouse_Hoover;

        /// <summary>
        /// Starts as an empty balloon object so the first Close or Dispose in the mouse handlers
        /// has something to act on; later it holds whichever balloon was shown last.
        /// </summary>
        private   CBalloonBase aForm = new CBalloonBase();
        /// <summary>
        /// A second balloon reference that a segment click disposes together with aForm when it is
        /// set.
        /// </summary>
        public CBalloonBase aFormConcreate;
        /// <summary>
        /// Scratch array rebuilt on each paint; only the entries copied into barArrayList are drawn
        /// or hit-tested.
        /// </summary>
        private Bar[] barArray;
        #endregion

        #region Public Members
        /// <summary>
        /// Segments of the latest paint in the order they were built; GenerateBars draws them and
        /// the click and hover handlers search them by X. Each entry is a boxed copy of a Bar
        /// struct, so later changes to barArray do not reach it.
        /// </summary>
        private ArrayList barArrayList = new ArrayList();
        /// <summary>
        /// Pixel offset for the current paint, m_ValueDifference × 100 × m_ValuePerPixel; goods
        /// segment lengths subtract it before scaling.
        /// </summary>
        private float temp = 0;

        /// <summary>
        /// Row filter from the latest IdentifyBarContext call, also passed to GoodsBalloon when a
        /// goods stock segment is hovered.
        /// </summary>
        private String filter = "";

        #endregion
        
        
        /// <summary>
        /// One drawn segment. initial_Point and final_Point are X positions in the control's
        /// pixels, and color sets the fill; clicks on DimGray stop with a notice. ID holds Goods_ID
        /// for stock segments, Transaction_ID for transaction segments and Job_ID for job bars.
        /// Job_Transaction_ID is 0 and Is_Final_Job_Status true only for a job's own summary bar.
        /// </summary>
        public struct Bar
        {
            
            public float initial_Point; 
            public float final_Point;
            public Color color;
            public String date;
            public int ID;
            public string Status;
            public string Comments;

            public bool Is_Final_Job_Status;
            public int Job_Transaction_ID;
        }
                
        /// <summary>
        /// Rows selected for the current paint; the job view replaces them midway with the job's
        /// transaction rows, and goods hovers pass them to GoodsBalloon.
        /// </summary>
        private DataRow[] rows;
        
        /// <summary>
        /// Design-time editor whose only behaviour is reporting a drop-down edit style.
        /// </summary>
        public class RoundCornersEditor : System.Drawing.Design.UITypeEditor
        {
            public override System.Drawing.Design.UITypeEditorEditStyle 
                GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
            }
        }
        /// <summary>
        /// Constructor for user class
        /// </summary>
        public Bars()
        {
            // This call is required by the Windows.Forms Designer.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            // The styles set just above give double buffering and full painting in WM_PAINT, which
            // reduces flicker since every mouse move invalidates the control; this call then
            // creates the timer and wires the mouse handlers.
            InitializeComponent();
        }

        

        /// <summary>
        /// Notify if control is defualt or not   
        /// </summary>
        /// <param name="value">boolean value ,states if control is defualt or not</param>
        public void NotifyDefault(bool value)
        {
            // Stores the new flag but repaints either way, so calling it with an unchanged value
            // still invalidates the control.
            if (m_IsDefault != value)
            {
                m_IsDefault = value;
            }
            this.Invalidate();
        }


    

        /// <summary>
        /// Gets the defualt size of the control
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // Size a new instance gets when none is set: 75 by 23 pixels.
                return new Size(75, 23);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the button is the default button.
        /// </summary>
        [Browsable(false)]
        public bool IsDefault
        {
            get
            {
                return m_IsDefault;
            }
        }
        #region OnEvents


        /// <summary>
        /// Handles clicks on a segment, which act only in the job view; goods views show a notice,
        /// and other perspectives hit-test the click X against barArrayList.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Hit-testing uses the click X in control coordinates, the same space the bars are
            // built in; po2 is in form client coordinates because the status box is placed
            // relative to the form.
            float po = e.X  ;
            Point po2 = FindForm().PointToClient(Cursor.Position);
             
            switch (perspective_ID)
            {
                // Perspective 0 ends with this notice and never calls base.OnMouseClick.
                case 0: MessageBox.Show("Currently material does not have\n click functionality is only available at work in progress");
                    break;
                // Perspective 1 and every value other than 0 and 2 share this branch.
                case 1:
                default:
                    {                        
                        // The loop does not stop after opening a status box, so later segments
                        // covering the same X are checked as well.
                        for (int i = 0; i < barArrayList.Count; i++)
                        {
                            Bar temp = (Bar)barArrayList[i];
                            if (po >= temp.initial_Point  && po <= temp.final_Point)
                            {
                                
                                // With hover turned off for all strips, a click on a segment is
                                // ignored entirely, including the base click event.
                                if (!Is_HoverEnable)
                                {
                                    return;
                                }

                                // Open balloons are disposed before any box for the clicked
                                // segment appears.
                                if (aForm != null)
                                {
                                    aForm.Dispose();
                                }


                                if (aFormConcreate != null)
                                {
                                    aFormConcreate.Dispose();
                                }
                               
                               // DimGray, which job views give to Status_ID 5, gets the
                               // final-phase notice and ends the click here.
                               if (temp.color == Color.DimGray)
                                {
                                    CMessageBoxSmall.ShowBox("Job is in its final phase \n no further trasition is possilbe",3, this.Location.X, this.Location.Y );
                                    return;
                                }
                            
                                // Only a job's summary bar opens the status box. Transaction bars,
                                // and any bar in perspectives other than 1, get the dormant notice
                                // and stop. The cast requires the control to sit on a MainForm,
                                // because the cast throws otherwise.
                                if(perspective_ID == 1 && temp.Is_Final_Job_Status == true && temp.color != Color.DimGray)
                                {

                                   JobStatusBalloon.ShowBox(temp, po2, (MainForm)FindForm());
                                }
                                else
                                {
                                  CMessageBoxSmall.ShowBox("Dormant phase and cannot be altered",3, this.Location.X,this.Location.Y);
                                  return;
                                }

                            }
                        }
                    }
                    // Reached when no segment matched, or after status boxes for matching summary
                    // bars; dormant and final-phase notices return earlier and skip it.
                    base.OnMouseClick(e);
                    break;
                // Perspective 2 also ends with a notice and no base click.
                case 2: MessageBox.Show("Currently goods does not have\n click functionality is only available at work in progress");
                    break;
            }
        }

        /// <summary>
        /// Raises Click when the key matches the mnemonic in Text, for example J for the text
        /// "&amp;Job", and reports the key as handled.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            if (System.Windows.Forms.Control.IsMnemonic(charCode, this.Text))
            {
                OnClick(EventArgs.Empty);
                return true;
            }
            return base.ProcessMnemonic(charCode);
        }

       

        /// <summary>
        /// Text is drawn in OnPaint, so a change needs a repaint.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Hover, leave and move all repaint so the strip reflects the pointer state.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            
            base.OnMouseHover(e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            
            Invalidate();
        }

        /// <summary>
        /// Each move forces a full repaint, which also re-runs the row selection and bar building
        /// in OnPaintBackground.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Invalidate();
        }

        /// <summary>
        /// Closes the current balloon first, then runs the single-click logic for the double-click
        /// position.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Bar_MouseLeave(new object(), new EventArgs());
            OnMouseClick(e);
        }

        #endregion
        #region Design Ingigation Source


        /// <summary>
        /// Fills rows and filter for the current perspective and returns true on every path.
        /// Example: perspective 1 with ID 42 selects from JobByDate with " Job_ID = 42".
        /// </summary>
        bool IdentifyBarContext(System.Windows.Forms.Control cont)
        {
            
            switch (perspective_ID)
            {
                // Goods views: option 0 filters by ID, and option 1 matches Date against cont.Text
                // in the #...# date-literal form of DataTable expressions. Any other option keeps
                // the previous filter.
                case 0:
                   if (option_ID == 0)
                    {
                        filter = " Goods_ID =" + iD;
                    }
                    if(option_ID == 1)
                    {
                        filter = " Date =  #"+cont.Text+"#";
                    }
                    // Select with an empty filter returns every row, which is what happens if no
                    // filter has been set yet.
                    rows = MainForm.data.Tables["GoodsCurrent"].Select(filter);
                
                    break;
                case 1:
                    filter = " Job_ID = " + iD;
                    rows = MainForm.data.Tables["JobByDate"].Select(filter);
                    break;
                case 2:
                    if (option_ID == 0)
                    {
                        filter = " Goods_ID =" + iD;
                    }
                    if (option_ID == 1)
                    {
                        filter = " Date =  #" + cont.Text + "#";
                    }
                    rows = MainForm.data.Tables["GoodsCurrent"].Select(filter);

                    break;
                
            }
            return true;
        }

        /// <summary>
        /// Turns rows into segments in barArrayList according to perspective, option and event
        /// mode. Goods summary mode stacks fixed columns of one row end to end, event mode lays
        /// transaction rows end to end by Unit, and job mode places bars on a day axis from
        /// m_Start_Date. Summary and job branches read rows[0] and need at least one row; event
        /// branches with no rows add nothing.
        /// </summary>
        void GenerateCurrentContextBarResutset(System.Windows.Forms.Control cont)
        {
            Access mAccess;
            switch (perspective_ID)
            {
                case 0:
                    switch (option_ID)
                    {
                        case 0:
                            if (!is_Event)
                            {
                                // An empty selection falls back to a query through Access for this
                                // ID and the text of the control named Date, so such a control
                                // must exist under the parent.
                                if (rows.Length == 0)
                                {
                                    mAccess = new Access();

                                    rows = mAccess.RawMaterialSingleCurrent(iD, Parent.Controls.Find("Date", true)[0].Text).Tables[0].Select();
                                }
                                // Only three of the five slots are filled here; the rest keep
                                // default values and are never added.
                                barArray = new Bar[5];
                                barArray[0].initial_Point = 0;
                                barArray[0].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                // A column is drawn only when its value minus the offset exceeds
                                // 3. The green stock segment starts at 0 with length (Current −
                                // Waste − InProcess − temp) × scale, so 200, 10, 30, temp 0 and
                                // scale 0.5 give 0 to 80.
                                if (Convert.ToInt32(rows[0]["Incomming_Current"]) - temp > 3)
                                {
                                    barArray[0].final_Point = (Convert.ToInt32(rows[0]["Incomming_Current"])
                                    - Convert.ToInt32(rows[0]["Outgoing_Waste"])
                                    - Convert.ToInt32(rows[0]["Outgoing_InProcess"])
                                    - temp) * m_ValuePerPixel;
                                    barArray[0].color = Color.Green;
                                    // Only segments ending past pixel 1 are kept. A net below zero
                                    // gives a negative end that is dropped, yet the next segment
                                    // still starts from it.
                                    if (barArray[0].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[0]);
                                    }
                                }
                                else
                                {
                                    // With nothing to show, the next segment starts at pixel 0.
                                    barArray[0].final_Point = 0;
                                }

                                // The next segment starts where this one ended: the post-increment
                                // hands over the old value, and the one-pixel bump lands only on
                                // the array slot, not on the copy already in the list.
                                barArray[1].initial_Point = barArray[0].final_Point++;
                                barArray[1].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp > 3)
                                {
                                    // Expected incoming stock extends the strip; continuing the
                                    // example, 40 units add 20 pixels, giving 80 to 100.
                                    barArray[1].final_Point = barArray[1].initial_Point + (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp) * m_ValuePerPixel;
                                    barArray[1].color = Color.Orange;
                                    if (barArray[1].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[1]);
                                    }
                                }
                                else
                                {
                                    // A skipped column has zero length, so the following one
                                    // starts at the same point.
                                    barArray[1].final_Point = barArray[1].initial_Point;
                                }

                                // Expected outgoing stock follows in dark blue from where the
                                // previous segment ended.
                                barArray[2].initial_Point = barArray[1].final_Point++;
                                barArray[2].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp > 3)
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point + (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp) * m_ValuePerPixel;
                                    barArray[2].color = Color.DarkBlue;
                                    if (barArray[2].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[2]);
                                    }
                                }
                                else
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point;
                                }
                            }
                            if (is_Event)
                            {
                                // Event mode: one segment per transaction row, laid end to end.
                                // The end is the running position plus (Unit − temp) × scale, the
                                // start is the running position minus temp, and the next running
                                // position is end + temp. With temp 0, scale 0.5 and Units 10 and
                                // 20 this gives 0 to 5, then 5 to 15.
                                barArray = new Bar[rows.Length];
                                float tempPixel = 0;
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    barArray[i].final_Point = tempPixel + (Convert.ToInt32(rows[i]["Unit"]) - temp) * m_ValuePerPixel;
                                    barArray[i].initial_Point = tempPixel - temp;
                                    tempPixel = barArray[i].final_Point + temp;
                                    barArray[i].ID = Convert.ToInt32(rows[i]["Transaction_ID"]);

                                    // The colour comes from the pair of Transaction_Type_ID and
                                    // Transaction_Status_ID; a pair matching none of these tests
                                    // keeps Color.Empty, the struct default.
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                        Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.Orange;
                                    }

                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                      Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 1)
                                    {
                                        barArray[i].color = Color.Green;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.DarkBlue;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 3)
                                    {
                                        barArray[i].color = Color.Yellow;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 5)
                                    {
                                        barArray[i].color = Color.Black;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 6)
                                    {
                                        barArray[i].color = Color.Red;
                                    }

                                    // Transaction segments ending at or before pixel 1 are
                                    // dropped.
                                    if (barArray[i].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[i]);
                                    }
                                }
                            }
                            break;
                        // Same as option 0, except that the fallback query reads the control named
                        // Tag instead of the one named Date.
                        case 1:

                            if (!is_Event)
                            {
                                if (rows.Length == 0)
                                {
                                    mAccess = new Access();

                                    rows = mAccess.RawMaterialSingleCurrent(iD, Parent.Controls.Find("Tag", true)[0].Text).Tables[0].Select();
                                }
                                barArray = new Bar[5];
                                barArray[0].initial_Point = 0;
                                barArray[0].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_Current"]) - temp > 3)
                                {
                                    barArray[0].final_Point = (Convert.ToInt32(rows[0]["Incomming_Current"])
                                    - Convert.ToInt32(rows[0]["Outgoing_Waste"])
                                    - Convert.ToInt32(rows[0]["Outgoing_InProcess"])
                                    - temp) * m_ValuePerPixel;
                                    barArray[0].color = Color.Green;
                                    if (barArray[0].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[0]);
                                    }
                                }
                                else
                                {
                                    barArray[0].final_Point = 0;
                                }

                                barArray[1].initial_Point = barArray[0].final_Point++;
                                barArray[1].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp > 3)
                                {
                                    barArray[1].final_Point = barArray[1].initial_Point + (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp) * m_ValuePerPixel;
                                    barArray[1].color = Color.Orange;
                                    if (barArray[1].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[1]);
                                    }
                                }
                                else
                                {
                                    barArray[1].final_Point = barArray[1].initial_Point;
                                }

                                barArray[2].initial_Point = barArray[1].final_Point++;
                                barArray[2].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp > 3)
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point + (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp) * m_ValuePerPixel;
                                    barArray[2].color = Color.DarkBlue;
                                    if (barArray[2].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[2]);
                                    }
                                }
                                else
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point;
                                }
                            }
                            if (is_Event)
                            {
                                barArray = new Bar[rows.Length];
                                float tempPixel = 0;
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    barArray[i].final_Point = tempPixel + (Convert.ToInt32(rows[i]["Unit"]) - temp) * m_ValuePerPixel;
                                    barArray[i].initial_Point = tempPixel - temp;
                                    tempPixel = barArray[i].final_Point + temp;
                                    barArray[i].ID = Convert.ToInt32(rows[i]["Transaction_ID"]);

                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                        Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.Orange;
                                    }

                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                      Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 1)
                                    {
                                        barArray[i].color = Color.Green;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.DarkBlue;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 3)
                                    {
                                        barArray[i].color = Color.Yellow;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 5)
                                    {
                                        barArray[i].color = Color.Black;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 6)
                                    {
                                        barArray[i].color = Color.Red;
                                    }

                                    if (barArray[i].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[i]);
                                    }
                                }
                            }
                            break;
                    }
                   
                    break;
                // Job view: one summary bar for the job row, followed by one bar per transaction
                // of that job, all placed on a day axis counted from m_Start_Date.
                case 1:
                    switch (option_ID)
                    {
                        case 0:
                            // Start and end become X positions as (Days + 1) × 100 × scale + Hours
                            // × 2.5 × scale, counted from m_Start_Date. At scale 0.5, a start 2
                            // days 6 hours after the origin lands at 3 × 50 + 6 × 1.25 = 157.5,
                            // and the +1 puts the origin day at the second tick line.
                            TimeSpan tspan = (DateTime.Parse(rows[0]["Start_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));

                            // This local array hides the temp offset field within this inner
                            // switch; the date formula does not use the offset.
                            Bar[] temp = new Bar[1];
                            temp[0].initial_Point = (tspan.Days + 1) * (100 * m_ValuePerPixel) + (tspan.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                            tspan = (DateTime.Parse(rows[0]["End_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));
                            temp[0].final_Point = (tspan.Days + 1) * (100 * m_ValuePerPixel) + (tspan.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                            temp[0].ID = Convert.ToInt32(rows[0]["Job_ID"]);
                            // Job_Transaction_ID 0 and Is_Final_Job_Status true mark the summary
                            // bar, the only kind for which OnMouseClick opens a status box.
                            temp[0].Job_Transaction_ID = 0;
                            temp[0].Is_Final_Job_Status = true;
                            
                            // Status_ID colours both the Tag control, reset to defaults at each
                            // paint, and the summary bar; 5 gives DimGray, which clicks treat as
                            // final. Any other status leaves the bar Color.Empty and the Tag
                            // control at its defaults.
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 2)
                            {
                                cont.BackColor = Color.Orange;
                                cont.ForeColor = Color.Black;
                                
                                temp[0].color = Color.DarkBlue;
                            }
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 3)
                            {
                                cont.BackColor = Color.Green;
                                cont.ForeColor = Color.White;

                                temp[0].color = Color.Black;
                            }
                            
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 5)
                            {
                                cont.BackColor = Color.Yellow;
                                cont.ForeColor = Color.Black;

                                temp[0].color = Color.DimGray;
                            }
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 6)
                            {
                                cont.BackColor = Color.Red;
                                cont.ForeColor = Color.White;

                                temp[0].color = Color.Red;
                            }
                            // Option 0 keeps the bar when it ends past pixel 1, whatever its
                            // width.
                            if (temp[0].final_Point > 1)
                            {
                                barArrayList.Add(temp[0]);
                            }

                            // rows is replaced by the job's transactions, with Job_ID read from
                            // the job row before the assignment; after this paint rows no longer
                            // holds the JobByDate row.
                            rows = MainForm.data.Tables["Job_TransactionByDate"].Select("Job_ID = " + rows[0]["Job_ID"].ToString());
                            barArray = new Bar[rows.Length];
                            for (int i = 0; i < rows.Length; i++)
                            {
                                tspan = (DateTime.Parse(rows[i]["Start_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));

                                barArray[i].initial_Point = (tspan.Days + 1) * (100 * m_ValuePerPixel) + (tspan.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                                tspan = (DateTime.Parse(rows[i]["End_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));
                                barArray[i].final_Point = (tspan.Days + 1) * (100 * m_ValuePerPixel) + (tspan.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                                barArray[i].ID = Convert.ToInt32(rows[i]["Job_ID"]);
                                barArray[i].Job_Transaction_ID = Convert.ToInt32(rows[i]["Job_Transaction_ID"]);
                                // Transaction bars are never final, so clicking one gives the
                                // dormant notice.
                                barArray[i].Is_Final_Job_Status = false;

                                // Transaction statuses use the same code-to-colour mapping as the
                                // summary bar, without touching the Tag control.
                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 2)
                                {
                                    barArray[i].color = Color.DarkBlue;
                                }
                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 3)
                                {
                                    barArray[i].color = Color.Black;
                                }
                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 5)
                                {
                                    barArray[i].color = Color.DimGray;
                                }
                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 6)
                                {
                                    barArray[i].color = Color.Red;
                                }
                                if (barArray[i].final_Point > 1)
                                {
                                    barArrayList.Add(barArray[i]);
                                }
                            }
                            break;

                        // Same as option 0, but bars are kept only when wider than 2 pixels
                        // instead of when they end past pixel 1.
                        case 1:
                            TimeSpan tspan1 = (DateTime.Parse(rows[0]["Start_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));
                            
                            Bar[] temp1 = new Bar[1];
                            temp1[0].initial_Point = (tspan1.Days + 1) * (100 * m_ValuePerPixel) + (tspan1.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                            tspan1 = (DateTime.Parse(rows[0]["End_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));
                            temp1[0].final_Point = (tspan1.Days + 1) * (100 * m_ValuePerPixel) + (tspan1.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                            temp1[0].ID = Convert.ToInt32(rows[0]["Job_ID"]);
                            temp1[0].Job_Transaction_ID = 0;
                            temp1[0].Is_Final_Job_Status = true;
                            
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 2)
                            {
                                cont.BackColor = Color.Orange;
                                cont.ForeColor = Color.Black;

                                temp1[0].color = Color.DarkBlue;
                            }
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 3)
                            {

                                cont.BackColor = Color.Green;
                                cont.ForeColor = Color.White;

                                temp1[0].color = Color.Black;
                            }
                            
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 5)
                            {
                                cont.BackColor = Color.Yellow;
                                cont.ForeColor = Color.Black;

                                temp1[0].color = Color.DimGray;
                            }
                            if (Convert.ToInt32(rows[0]["Status_ID"]) == 6)
                            {
                                cont.BackColor = Color.Red;
                                cont.ForeColor = Color.White;

                                temp1[0].color = Color.Red;
                            }
                            // Width test: 157.5 to 160 is 2.5 pixels and is kept, while 157.5 to
                            // 159 is not.
                            if (temp1[0].final_Point - temp1[0].initial_Point > 2)
                            {
                                barArrayList.Add(temp1[0]);
                            }

                            rows = MainForm.data.Tables["Job_TransactionByDate"].Select("Job_ID = " + rows[0]["Job_ID"].ToString());
                            barArray = new Bar[rows.Length];
                            for (int i = 0; i < rows.Length; i++)
                            {
                                tspan1 = (DateTime.Parse(rows[i]["Start_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));

                                barArray[i].initial_Point = (tspan1.Days + 1) * (100 * m_ValuePerPixel) + (tspan1.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                                tspan1 = (DateTime.Parse(rows[i]["End_Date_Time"].ToString())) - (DateTime.Parse(m_Start_Date));
                                barArray[i].final_Point = (tspan1.Days + 1) * (100 * m_ValuePerPixel) + (tspan1.Hours) * Convert.ToSingle(2.5 * m_ValuePerPixel);
                                barArray[i].ID = Convert.ToInt32(rows[i]["Job_ID"]);
                                barArray[i].Job_Transaction_ID = Convert.ToInt32(rows[i]["Job_Transaction_ID"]);
                                barArray[i].Is_Final_Job_Status = false;

                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 2)
                                {
                                    barArray[i].color = Color.DarkBlue;
                                }
                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 3)
                                {
                                    barArray[i].color = Color.Black;
                                }
                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 5)
                                {
                                    barArray[i].color = Color.DimGray;
                                }
                                if (Convert.ToInt32(rows[i]["Status_ID"]) == 6)
                                {
                                    barArray[i].color = Color.Red;
                                }
                                if (barArray[i].final_Point - barArray[i].initial_Point > 2)
                                {
                                    barArrayList.Add(barArray[i]);
                                }
                            }
                            break;

                    }
                    break;
                // Finished-goods view: like perspective 0, but with a different stock formula, a
                // fourth segment and a wider colour mapping.
                case 2:
                    switch (option_ID)
                    {
                        case 0:
                            if (!is_Event)
                            {
                                if (rows.Length == 0)
                                {
                                    mAccess = new Access();
                                    rows = mAccess.RawMaterialSingleCurrent(iD, Parent.Controls.Find("Date", true)[0].Text).Tables[0].Select();
                                   
                                }
                                barArray = new Bar[5];
                                barArray[0].initial_Point = 0;
                                barArray[0].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                // Net stock adds Incomming_Sold and subtracts Outgoing_InProcess,
                                // Outgoing_Sold and Outgoing_Waste; 100 + 20 − 10 − 30 − 0 = 80 at
                                // scale 0.5 gives 0 to 40.
                                if (Convert.ToInt32(rows[0]["Incomming_Current"]) - temp > 3)
                                {
                                    barArray[0].final_Point = (Convert.ToInt32(rows[0]["Incomming_Current"])
                                    + Convert.ToInt32(rows[0]["Incomming_Sold"])
                                    - Convert.ToInt32(rows[0]["Outgoing_InProcess"])
                                    - Convert.ToInt32(rows[0]["Outgoing_Sold"])
                                    - Convert.ToInt32(rows[0]["Outgoing_Waste"])
                                    - temp) * m_ValuePerPixel;
                                    barArray[0].color = Color.Green;
                                    if (barArray[0].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[0]);
                                    }
                                }
                                else
                                {
                                    barArray[0].final_Point = 0;
                                }

                                barArray[1].initial_Point = barArray[0].final_Point++;
                                barArray[1].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp > 3)
                                {
                                    barArray[1].final_Point = barArray[1].initial_Point + (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp) * m_ValuePerPixel;
                                    barArray[1].color = Color.Orange;
                                    if (barArray[1].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[1]);
                                    }
                                }
                                else
                                {
                                    barArray[1].final_Point = barArray[1].initial_Point;
                                }

                                barArray[2].initial_Point = barArray[1].final_Point++;
                                barArray[2].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp > 3)
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point + (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp) * m_ValuePerPixel;
                                    // Expected outgoing stock is DimGray here, unlike the dark
                                    // blue of perspective 0.
                                    barArray[2].color = Color.DimGray;
                                    if (barArray[2].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[2]);
                                    }
                                }
                                else
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point;
                                }

                                // Fourth segment: Incomming_InProcess in yellow after the expected
                                // outgoing segment; with no else branch, a skipped fourth column
                                // simply adds nothing.
                                barArray[3].initial_Point = barArray[2].final_Point++;
                                barArray[3].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_InProcess"]) - temp > 3)
                                {
                                    barArray[3].final_Point = barArray[3].initial_Point + (Convert.ToInt32(rows[0]["Incomming_InProcess"]) - temp) * m_ValuePerPixel;
                                    barArray[3].color = Color.Yellow;
                                    if (barArray[3].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[3]);
                                    }
                                }
                            }
                            // Transaction colours here also cover status 3 and 4 for type 1 and
                            // status 4 for type 2, which perspective 0 leaves at Color.Empty.
                            if (is_Event)
                            {
                                barArray = new Bar[rows.Length];
                                float tempPixel = 0;
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    barArray[i].final_Point = tempPixel + (Convert.ToInt32(rows[i]["Unit"]) - temp) * m_ValuePerPixel;
                                    barArray[i].initial_Point = tempPixel - temp;
                                    tempPixel = barArray[i].final_Point + temp;
                                    barArray[i].ID = Convert.ToInt32(rows[i]["Transaction_ID"]);

                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                        Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.Orange;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                           Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 3)
                                    {
                                        barArray[i].color = Color.Yellow;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                      Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 1)
                                    {
                                        barArray[i].color = Color.Green;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 4)
                                    {
                                        barArray[i].color = Color.DarkBlue;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.DimGray;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&    
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 3)
                                    {
                                        barArray[i].color = Color.Yellow;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 4)
                                    {
                                        barArray[i].color = Color.DarkBlue;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 5)
                                    {
                                        barArray[i].color = Color.Green;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 6)
                                    {
                                        barArray[i].color = Color.Red;
                                    }

                                    if (barArray[i].final_Point > 1)
                                    {
                                        barArrayList.Add(barArray[i]);
                                    }
                                }
                            }
                            break;
                        // Unlike option 0, the first segment needs an end past pixel 2, and the
                        // later ones are added without any end check.
                        case 1:
                            if (!is_Event)
                            {
                                if (rows.Length == 0)
                                {
                                    mAccess = new Access();

                                    rows = mAccess.RawMaterialSingleCurrent(iD, Parent.Controls.Find("Tag", true)[0].Text).Tables[0].Select();
                                }
                                barArray = new Bar[5];
                                barArray[0].initial_Point = 0;
                                barArray[0].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_Current"]) - temp > 3)
                                {
                                    barArray[0].final_Point = (
                                    Convert.ToInt32(rows[0]["Incomming_Current"])
                                    + Convert.ToInt32(rows[0]["Incomming_Sold"])
                                    - Convert.ToInt32(rows[0]["Outgoing_InProcess"])
                                    - Convert.ToInt32(rows[0]["Outgoing_Sold"])
                                    - Convert.ToInt32(rows[0]["Outgoing_Waste"])
                                    - temp) * m_ValuePerPixel;
                                    barArray[0].color = Color.Green;
                                    if (barArray[0].final_Point > 2)
                                    {
                                        barArrayList.Add(barArray[0]);
                                    }
                                }
                                else
                                {
                                    barArray[0].final_Point = 0;
                                }

                                barArray[1].initial_Point = barArray[0].final_Point++;
                                barArray[1].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp > 3)
                                {
                                    barArray[1].final_Point = barArray[1].initial_Point + (Convert.ToInt32(rows[0]["Incomming_Expected"]) - temp) * m_ValuePerPixel;
                                    barArray[1].color = Color.Orange;
                                    barArrayList.Add(barArray[1]);
                                }
                                else
                                {
                                    barArray[1].final_Point = barArray[1].initial_Point;
                                }

                                barArray[2].initial_Point = barArray[1].final_Point++;
                                barArray[2].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp > 3)
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point + (Convert.ToInt32(rows[0]["Outgoing_Expected"]) - temp) * m_ValuePerPixel;
                                    barArray[2].color = Color.DimGray;
                                    barArrayList.Add(barArray[2]);
                                }
                                else
                                {
                                    barArray[2].final_Point = barArray[2].initial_Point;
                                }

                                barArray[3].initial_Point = barArray[2].final_Point++;
                                barArray[3].ID = Convert.ToInt32(rows[0]["Goods_ID"]);
                                if (Convert.ToInt32(rows[0]["Incomming_InProcess"]) - temp > 3)
                                {
                                    barArray[3].final_Point = barArray[3].initial_Point + (Convert.ToInt32(rows[0]["Incomming_InProcess"]) - temp) * m_ValuePerPixel;
                                    barArray[3].color = Color.Yellow;
                                    barArrayList.Add(barArray[3]);
                                }
                            }
                            if (is_Event)
                            {
                                // Every transaction row becomes a segment here, even with zero or
                                // negative length, and GenerateBars skips those with no positive
                                // width; type 2 with status 4 becomes RoyalBlue in this option.
                                barArray = new Bar[rows.Length];
                                float tempPixel = 0;
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    barArray[i].final_Point = tempPixel + (Convert.ToInt32(rows[i]["Unit"]) - temp) * m_ValuePerPixel;
                                    barArray[i].initial_Point = tempPixel - temp;
                                    tempPixel = barArray[i].final_Point + temp;
                                    barArray[i].ID = Convert.ToInt32(rows[i]["Transaction_ID"]);

                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                        Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.Orange;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                           Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 3)
                                    {
                                        barArray[i].color = Color.Yellow;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                      Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 1)
                                    {
                                        barArray[i].color = Color.Green;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 1 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 4)
                                    {
                                        barArray[i].color = Color.DarkBlue;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 2)
                                    {
                                        barArray[i].color = Color.DimGray;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 3)
                                    {
                                        barArray[i].color = Color.Yellow;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 5)
                                    {
                                        barArray[i].color = Color.Green;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 6)
                                    {
                                        barArray[i].color = Color.Red;
                                    }
                                    if (Convert.ToInt32(rows[i]["Transaction_Type_ID"]) == 2 &&
                                     Convert.ToInt32(rows[i]["Transaction_Status_ID"]) == 4)
                                    {
                                        barArray[i].color = Color.RoyalBlue;
                                    }
                                    barArrayList.Add(barArray[i]);
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws each listed segment as an 18-pixel-high rectangle at Y 4, filled with a path
        /// gradient from white in the middle to the segment colour at the edges, and outlined in
        /// gray.
        /// </summary>
        void GenerateBars(PaintEventArgs pevent)
        {
            int i = 0;
            GraphicsPath path = new GraphicsPath();
            Pen p = new Pen(Color.Gray);            
            Bar temp;
            Color c;
            int width = 0;
            Rectangle rect = new Rectangle();
            rect.X = 0;
            rect.Y = 0;
            rect.Height = 0;
            rect.Width = 0;
            while (i < barArrayList.Count)
            {
                if (i >= barArrayList.Count)
                {
                    break;
                }
                temp = (Bar)barArrayList[i];
                c = temp.color;
                // Ends are rounded separately with Convert.ToInt32, which rounds halves to even,
                // so 12.5 to 20.5 becomes 12 to 20, a width of 8; segments with no positive width
                // are skipped.
                width = Convert.ToInt32(temp.final_Point) - Convert.ToInt32(temp.initial_Point);
                if (width <= 0) { i++; continue; }

                // rect is recreated on each pass, so the += 4 always yields Y 4 instead of piling
                // up.
                rect = new Rectangle(0, 0, width, 18);
                rect.X = Convert.ToInt32(temp.initial_Point);
                rect.Y += 4;

                // The path is rebuilt for each segment so the gradient covers only this rectangle,
                // and the previous path is disposed first.
                path.Dispose();
                path = new GraphicsPath();

                path.AddRectangle(rect);
                PathGradientBrush pgb_one = new PathGradientBrush(path);
                pgb_one.WrapMode = WrapMode.TileFlipX;
                pgb_one.SurroundColors = new Color[] { c };
                pgb_one.CenterColor = Color.White;
                pevent.Graphics.FillPath(pgb_one, path);
                pevent.Graphics.DrawPath(p, path);


                i++;
                pgb_one.Dispose();
            }
            p.Dispose();
            path.Dispose();
        }

        #endregion

        #region OnPaint

        /// <summary>
        /// Background pass that draws the scale and segments; because the work happens here,
        /// OnPaint's image, text and focus rectangle end up on top. The static mutex makes
        /// instances take turns.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
             
            // Held until every return below, and each exit releases it.
            mut.WaitOne();
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Paint the background
            Rectangle rect = this.Bounds;
            // Asks the parent to paint its background for this control's bounds onto this
            // control's graphics, so the parent's background shows behind the bars.
            PaintEventArgs a = new PaintEventArgs(pevent.Graphics, rect);
            base.InvokePaintBackground(this.Parent, a);

            System.Windows.Forms.Control tagCon;
            
            // The scale is drawn before the segments, so bars cover the tick lines they overlap.
            MakeScale(pevent);

            // A fresh list for each paint keeps the hit-test list matched to the bars last drawn;
            // an early return below leaves it empty, so hovering then finds no segment.
            barArrayList = new ArrayList();

            // Bar Should be active only when database is non null .
            temp = m_ValueDifference * 100 * m_ValuePerPixel;

            // Without loaded data, only the background and scale are drawn.
            if (MainForm.data == null)
            {
                mut.ReleaseMutex();
                return;
            }

            // Requires a control named Tag somewhere under the parent; its colours are reset here,
            // and job views recolour it from the job status.
            tagCon = Parent.Controls.Find("Tag", true)[0];
            {
                tagCon.BackColor = SystemColors.Control; ;
                tagCon.ForeColor = Color.Black;
            }

            if (!IdentifyBarContext(tagCon))
            {
                mut.ReleaseMutex();
                return;
            }
            // Must follow IdentifyBarContext, which fills rows and filter.
            GenerateCurrentContextBarResutset(tagCon);

            GenerateBars(pevent);
            mut.ReleaseMutex();
        }        

        /// <summary>
        /// Draws 721 vertical gray tick lines, 2 pixels wide and 35 high, spaced 100 × scale apart,
        /// into an off-screen bitmap and copies it onto the paint surface. Each step rounds with
        /// Convert.ToInt32: at 0.5 lines fall every 50 pixels, and at 0.125 each 12.5 step rounds
        /// to even, so they fall every 12.
        /// </summary>
        protected void MakeScale(PaintEventArgs pe)
        {
            FindFontBounds();
            // The bitmap takes the paint graphics' resolution and the control's size, and starts
            // transparent so the parent background painted earlier shows between the lines.
            Bitmap bmp = new Bitmap(this.Width, this.Height, pe.Graphics);
            Graphics g = Graphics.FromImage(bmp);
            g.FillRectangle(Brushes.Transparent, this.ClientRectangle);

            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            GraphicsPath gp = new GraphicsPath();
            g.SetClip(this.ClientRectangle);
            string prefix = "";
            int prefixCount = 0;
            int num = 0;
            int w = 0;
            int number = 0;
            Pen pen = new Pen(Color.Gray, 2);
            // Runs for number 0 through 720 inclusive; lines beyond the control's width fall
            // outside the clip.
            while (number <= 720)
            {
                g.DrawLine(pen, w, 0, w, 35);
                prefix = "";

                SizeF test = g.MeasureString(prefix, Font, -1, StringFormat.GenericTypographic);
                number++;
                num = Convert.ToInt32(num + (m_ValuePerPixel * 10));
                w = Convert.ToInt32(w + (100 * m_ValuePerPixel));
                prefixCount++;
            }
                                        
            // Drawing the bitmap at the origin without scaling keeps line positions in control
            // pixels, the same space the bars use.
            pe.Graphics.DrawImageUnscaled(bmp, 0, 0);
            pen.Dispose();
            gp.Dispose();
            g.Dispose();
            bmp.Dispose();
            // Leaves anti-aliasing and high-quality pixel offset set on the paint graphics for the
            // segment drawing that follows.
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pe.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
        }

        /// <summary>
        /// Renders the digits 0 to 9 in the control font, black on white, into a bitmap of their
        /// measured size. It then scans for the first and last rows that differ from the background
        /// and stores them in fontBoundY1 and fontBoundY2.
        /// </summary>
        private void FindFontBounds()
        {
            int row, col;
            bool found;
            SolidBrush background = new SolidBrush(Color.White);
            SolidBrush forground = new SolidBrush(Color.Black);

            // A throwaway 5 × 5 bitmap supplies a Graphics only for measuring; the real bitmap is
            // then sized to the measured text.
            Bitmap bmp = new Bitmap(5, 5);
            Graphics gra = Graphics.FromImage(bmp);
            SizeF MeasureSizeF = gra.MeasureString("0123456789", Font, -1, StringFormat.GenericTypographic);
            gra.Dispose();
            bmp.Dispose();
            bmp = new Bitmap((int)MeasureSizeF.Width, (int)MeasureSizeF.Height);
            gra = Graphics.FromImage(bmp);
            gra.FillRectangle(background, 0, 0, MeasureSizeF.Width, MeasureSizeF.Height);
            gra.DrawString("0123456789", Font, forground, 0, 0, StringFormat.GenericTypographic);

            fontBoundY1 = 0;
            fontBoundY2 = 0;

            // find font top Bounds
            row = 0;
            found = false;
            // Scans top-down and left to right; found ends both loops at the first differing
            // pixel.
            for (; row < bmp.Height && !found; row++)
            {
                col = 0;
                for (; col < bmp.Width && !found; col++)
                {
                    if (bmp.GetPixel(col, row) != background.Color)
                    {
                        fontBoundY1 = row;
                        found = true;
                    }
                }
            }

            // find font bottom bounds
            row = bmp.Height - 1;
            found = false;
            // Scans bottom-up; the condition 0 < row skips row 0, so if nothing differs below it
            // the bound stays 0.
            for (; 0 < row && !found; row--)
            {
                col = 0;
                for (; col < bmp.Width && !found; col++)
                {
                    if (bmp.GetPixel(col, row) != background.Color)
                    {
                        fontBoundY2 = row;
                        found = true;
                    }
                }
            }
            gra.Dispose();
            bmp.Dispose();
            background.Dispose();
            forground.Dispose();
        }
        #endregion


        #region Designer Generated Code

        /// <summary>
        /// Foreground pass after the background pass: image, then text, then the focus rectangle,
        /// each drawn over the bars.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawImage(e.Graphics);
            DrawText(e.Graphics);
            DrawFocus(e.Graphics);
            base.OnPaint(e);
        }

        /// <summary>
        /// The parent's background is painted into this control, so changes to it need a repaint
        /// here too.
        /// </summary>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            Invalidate();
        }

        protected override void OnParentBackgroundImageChanged(EventArgs e)
        {
            base.OnParentBackgroundImageChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Draws the ImageList entry at ImageIndex, aligned by ImageAlign. A missing list, index -1
        /// or an out-of-range index draws nothing, and a disabled control gets the greyed image
        /// against BackColor.
        /// </summary>
        private void DrawImage(Graphics g)
        {
            if (ImageList == null || ImageIndex == -1)
            {
                return;
            }

            if (ImageIndex < 0 || ImageIndex >= ImageList.Images.Count)
            {
                return;
            }
            Image image = ImageList.Images[ImageIndex];
            Point newLoc = Point.Empty;

            switch (ImageAlign)
            { // set image location
                case ContentAlignment.TopLeft:
                    newLoc.X = contentRect.Left;
                    newLoc.Y = contentRect.Top;
                    break;
                case ContentAlignment.TopCenter:
                    // Centred placement uses the whole control width with integer division, so
                    // width 75 and a 16-pixel image give X 29.
                    newLoc.X = (Width - image.Width) / 2;
                    newLoc.Y = contentRect.Top;
                    break;
                case ContentAlignment.TopRight:
                    newLoc.X = contentRect.Right - image.Width;
                    newLoc.Y = contentRect.Top;
                    break;
                case ContentAlignment.MiddleLeft:
                    newLoc.X = contentRect.Left;
                    newLoc.Y = (Height - image.Height) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    newLoc.X = (Width - image.Width) / 2;
                    newLoc.Y = (Height - image.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    newLoc.X = contentRect.Right - image.Width;
                    newLoc.Y = (Height - image.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                    newLoc.X = contentRect.Left;
                    newLoc.Y = contentRect.Bottom - image.Height;
                    break;
                case ContentAlignment.BottomCenter:
                    newLoc.X = (Width - image.Width) / 2;
                    newLoc.Y = contentRect.Bottom - image.Height;
                    break;
                case ContentAlignment.BottomRight:
                    newLoc.X = contentRect.Right - image.Width;
                    newLoc.Y = contentRect.Bottom - image.Height;
                    break;
            }
            if (Enabled)
            {
                ImageList.Draw(g, newLoc, ImageIndex);
            }
            else
            {
                ControlPaint.DrawImageDisabled(g, image, newLoc.X, newLoc.Y, BackColor);
            }
        }

        /// <summary>
        /// Draws Text inside contentRect without wrapping or clipping, mapping TextAlign to
        /// horizontal and vertical string alignment; the mnemonic underline shows only when
        /// keyboard cues are on.
        /// </summary>
        private void DrawText(Graphics g)
        {
            SolidBrush brush = new SolidBrush(ForeColor);
            RectangleF newRect = contentRect;
            if (!Enabled)
            {
                brush.Color = SystemColors.GrayText;
            }
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            if (ShowKeyboardCues)
            {
                stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            }
            else
            {
                stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            }
            switch (TextAlign)
            { // Text location
                case ContentAlignment.TopLeft:
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    stringFormat.Alignment = StringAlignment.Far;
                    stringFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    stringFormat.Alignment = StringAlignment.Far;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    stringFormat.Alignment = StringAlignment.Far;
                    stringFormat.LineAlignment = StringAlignment.Far;
                    break;
            }
            if (Enabled)
            {
                g.DrawString(Text, Font, brush, newRect, stringFormat);
            }
            else
            {
                ControlPaint.DrawStringDisabled(g, Text, Font, BackColor, newRect, stringFormat);
            }
            brush.Dispose();
            stringFormat.Dispose();
        }

        private void DrawFocus(Graphics g)
        {

            Rectangle focusRect = contentRect;
            focusRect.Inflate(1, 1);
            // All three conditions must hold, so a focused control that is not a tab stop shows no
            // rectangle.
            if (Focused && ShowFocusCues && TabStop)
            {
                ControlPaint.DrawFocusRectangle(g, focusRect, ForeColor, BackColor);
            }
        }

        /// <summary>
        /// Moves each RGB channel toward 255 by percent of its remaining distance and keeps alpha;
        /// R 100 at 50 percent adds (155 / 100) × 50 = 77.5, truncated to 77, giving 177. Percent
        /// outside 0 to 100 throws ArgumentOutOfRangeException.
        /// </summary>
        private Color LightenColor(Color colorIn, int percent)
        {
            if ((percent < 0) || (percent > 100))
            {
                throw new System.ArgumentOutOfRangeException("percent");
            }
            int tmpA = colorIn.A, tmpR = colorIn.R, tmpG = colorIn.G, tmpB = colorIn.B;
            tmpR = (tmpR) + (int)(((255 - tmpR) / 100f) * percent);
            tmpG = tmpG + (int)(((255 - tmpG) / 100f) * percent);
            tmpB = tmpB + (int)(((255 - tmpB) / 100f) * percent);
            return Color.FromArgb(tmpA, tmpR, tmpG, tmpB);
        }

        /// <summary>
        /// Creates the one-second timer in the components container, disabled and with Tick wired
        /// to Timer_Tick, sets the Desktop back colour, and hooks MouseLeave and MouseMove to the
        /// balloon handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TimerBar = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // Timer
            // 
            this.TimerBar.Enabled = false;
            this.TimerBar.Interval = 1000;
            this.TimerBar.Tick += new System.EventHandler(Timer_Tick);
            // 
            // Bars
            // 
            this.BackColor = System.Drawing.SystemColors.Desktop;            
            this.MouseLeave += new System.EventHandler(Bar_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(Bar_MouseMove);
            this.ResumeLayout(false);
        }
        #endregion


        #region Events

        
       /// <summary>
       /// Closes the current balloon; OnMouseDoubleClick also calls it before rerunning the click
       /// logic.
       /// </summary>
       public void Bar_MouseLeave(Object sender, EventArgs e)
       {
           if (aForm != null)
           {
               aForm.Close();
           }
       }

        /// <summary>
        /// Drives the hover balloon. Normally each move discards the old timer and starts a new 500
        /// ms one with poLast set to the pointer, so a balloon waits until the pointer rests. When
        /// _Is_Mouse_Hoover is set, the balloon is chosen at once instead.
        /// </summary>
        void Bar_MouseMove(Object sender, MouseEventArgs e)
        {
            
            if (barArrayList == null)
            {
                return;
            }

            if (!Is_HoverEnable)
            {
                return;
            }

            // Any move re-arms the balloon by clearing the same-spot count that setBaloon uses to
            // avoid reopening at one position.
            _sameBaloonTimes = 0;
            counter++;

            if (!_Is_Mouse_Hoover)
            {
                // The old timer is stopped and disposed rather than reset, and the replacement is
                // not added to components; its Tick still goes to Timer_Tick.
                TimerBar.Stop();
                TimerBar.Enabled = false;
                TimerBar.Dispose();
                TimerBar = new System.Windows.Forms.Timer();
                TimerBar.Enabled = true;
                TimerBar.Interval = 500;
                TimerBar.Tick += new System.EventHandler(Timer_Tick);
                // poLast is in form client coordinates, the same space setBaloon compares against
                // when the timer fires.
                Point po = FindForm().PointToClient(System.Windows.Forms.Control.MousePosition);
                poLast = po;
                TimerBar.Start();

            }
            else
            {
                _Is_Mouse_Hoover = false;
                Point po = FindForm().PointToClient(System.Windows.Forms.Control.MousePosition);
                // po places the balloon relative to the form, while po2 hit-tests against the bars
                // in control coordinates.
                Point po2 = PointToClient(System.Windows.Forms.Control.MousePosition);
                                
                poLast = po;
                TimeSpan tspn = DateTime.Now - DateTime.Parse(lastTime);
                lastTime = DateTime.Now.ToLongDateString();
                float x = po2.X;
               
                // The first segment whose X range contains the pointer decides the balloon. Goods
                // views open a stock balloon in summary mode or an activity balloon in event mode,
                // and the job view opens a job balloon.
                for (int i = 0; i < barArrayList.Count; i++)
                {
                    Bar temp = (Bar)barArrayList[i];
                    if (x >= temp.initial_Point && x <= temp.final_Point)
                    {
                        if (perspective_ID == 0)
                        {
                            if (is_Event == false)
                            {
                                aForm = new GoodsBalloon(filter, this, temp.color, rows);
                            }
                            else
                            {
                                aForm = new ActivityBalloon(temp.ID, temp.color);
                            }
                        }
                        if (perspective_ID == 1)
                        {
                            aForm = new JobBalloon(temp.ID,temp.Job_Transaction_ID,temp.Is_Final_Job_Status, temp.color);
                        }
                        if (perspective_ID == 2)
                        {
                            if (is_Event == false)
                            {
                                aForm = new GoodsBalloon(filter, this, temp.color, rows);
                            }
                            else
                            {
                                aForm = new ActivityBalloon(temp.ID, temp.color);
                            }
                        }

                        aForm.setBalloonPosition(FindForm(), po);
                        aForm.Show();
                        poBaloonLast = po;
                        this.Focus();
                        return;
                    }
                }

                // With no segment under the pointer, a vacant balloon shows a label for the
                // perspective and the Tag control's text; other perspectives get empty strings.
                string tag = "";
                string iD = "";
                switch (perspective_ID)
                {
                    case 0: tag = "Raw Material";
                        iD = Parent.Controls.Find("Tag", true)[0].Text;
                        break;
                    case 1: tag = "Job ID";
                        iD = Parent.Controls.Find("Tag", true)[0].Text;
                        break;
                    case 2: tag = "Finished Goods";
                        iD = Parent.Controls.Find("Tag", true)[0].Text;
                        break;


                }
                
                // A failure while building or showing the vacant balloon is swallowed and aForm is
                // cleared, so later null checks skip it.
                try
                {
                    aForm = new VacantBalloon(tag, iD );
                    aForm.setBalloonPosition(FindForm(), po);
                    aForm.Show();
                    poBaloonLast = po;



                }
                catch
                {
                    aForm = null;
                }
                
                
                this.Focus();
            }
        }

        /// <summary>
        /// Counts ticks that found the pointer still where the last balloon opened; any value above
        /// 0 stops setBaloon, and each mouse move resets it.
        /// </summary>
        int _sameBaloonTimes = 0;

        /// <summary>
        /// Timer work: opens a balloon only if the pointer is where it was at the last move and no
        /// balloon has opened at that exact spot since. Example: the pointer rests at (120, 40);
        /// 500 ms later po equals poLast and the timer stops. poBaloonLast differs, so the old
        /// balloon closes, a new one opens, and poBaloonLast becomes (120, 40).
        /// </summary>
        void setBaloon()
        {

            Point po;
            Point po2;
            // FindForm returns null when the control is not on a form; the resulting exception is
            // caught and the tick does nothing.
            try
            {
                po = FindForm().PointToClient(System.Windows.Forms.Control.MousePosition);
                po2 = PointToClient(System.Windows.Forms.Control.MousePosition);
            }
            catch
            {
                return;
            }
            // If the pointer moved since the last move event, the timer stays enabled and checks
            // again on the next tick.
            if (po.X != poLast.X || po.Y != poLast.Y)
            {
                return;
            }



            // Stops further ticks once the pointer has settled.
            TimerBar.Enabled = false;
            // At the same spot as the previous balloon, nothing is reopened.
            if (po.X == poBaloonLast.X && po.Y == poBaloonLast.Y)
            {
                _sameBaloonTimes++;
            }
            if (_sameBaloonTimes >0)
            {
                
                return;
            }
            poLast = po;

            // Closes the old balloon before choosing a new one.
            if (aForm != null)
            {
                aForm.Close();
            }
           
            float x = po2.X;
            // Same hit-test and balloon choice as Bar_MouseMove, against bar X ranges in control
            // coordinates.
            for (int i = 0; i < barArrayList.Count; i++)
            {
                Bar temp = (Bar)barArrayList[i];
                if (x >= temp.initial_Point && x <= temp.final_Point)
                {
                    if (perspective_ID == 0)
                    {
                        if (is_Event == false)
                        {
                            aForm = new GoodsBalloon(filter, this, temp.color, rows);
                        }
                        else
                        {
                            aForm = new ActivityBalloon(temp.ID, temp.color);
                        }
                    }
                    if (perspective_ID == 1)
                    {
                        aForm = new JobBalloon(temp.ID, temp.Job_Transaction_ID, temp.Is_Final_Job_Status, temp.color);
                    }
                    if (perspective_ID == 2)
                    {
                        if (is_Event == false)
                        {
                            aForm = new GoodsBalloon(filter, this, temp.color, rows);
                        }
                        else
                        {
                            aForm = new ActivityBalloon(temp.ID, temp.color);
                        }
                    }

                    aForm.setBalloonPosition(FindForm(), po);
                    aForm.Show();
                    poBaloonLast = po;
                    this.Focus();
                    return;
                }

            }

            string tag = "";
            string iD = "";
            switch (perspective_ID)
            {
                case 0: tag = "Raw Material";
                    iD = Parent.Controls.Find("Tag", true)[0].Text;
                    break;
                case 1: tag = "Job ID";
                    iD = Parent.Controls.Find("Tag", true)[0].Text;
                    break;
                case 2: tag = "Finished Goods";
                    iD = Parent.Controls.Find("Tag", true)[0].Text;
                    break;


            }
            
            // Unlike in Bar_MouseMove, this vacant balloon is not wrapped in try/catch, so a
            // failure propagates out of the timer tick.
            aForm = new VacantBalloon(tag, iD);
        
            aForm.setBalloonPosition(FindForm(), po);
            poBaloonLast = po;
            aForm.Show();
            
            this.Focus();

        }
        #region Event Member
        string lastTime = "1/1/2008";
        /// <summary>
        /// Pointer position in form client coordinates at the latest mouse move; setBaloon opens a
        /// balloon only if the pointer is still there.
        /// </summary>
        Point poLast = new Point(0,0);
        /// <summary>
        /// Where the last balloon opened; a tick at this same point opens nothing.
        /// </summary>
        Point poBaloonLast = new Point(0, 0);
        
        /// <summary>
        /// Each tick runs the balloon check and then clears the hover flag, so Bar_MouseMove goes
        /// back to restarting the timer.
        /// </summary>
        void Timer_Tick(Object sender, EventArgs e)
         {
           setBaloon();
          _Is_Mouse_Hoover = false;
        }
        #endregion

        #endregion
        int counter = 0;
    }
}
