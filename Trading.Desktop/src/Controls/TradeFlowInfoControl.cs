/*
 * Shows a status panel for the trading flow that refreshes every second: which session and section
 * are current or next, the put-up countdown or the time left in the active section, and when the
 * section closes. LoadData stores the main form and starts the timer. Each tick reads
 * TradeFlowTicks, and PutUpTime first calls GetSessionEndSection to choose the session, section
 * and message state from the main form's TradeSettings, then works out the countdowns. Both
 * methods feed ChangeState, which rewrites texts, colours and visibility only when the state
 * differs from the stored _state, and then recentres the labels. _currentSession and
 * _currentSection carry the choice from GetSessionEndSection to PutUpTime within one tick.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trading.Common.Models.Trade;
using Trading.Desktop.Forms;

namespace Trading.Desktop.Controls
{
    public partial class TradeFlowInfoControl : UserControl
    {
        /// <summary>
        /// Keys of the dictionary passed to ChangeState; a missing key makes ChangeState show an
        /// empty string for that name.
        /// </summary>
        private enum ControlsValue
        {
            Section,
            Session
        }
        /// <summary>
        /// The message shown in lblTradeFlowMessage, and which title texts and labels are visible.
        /// </summary>
        private enum MessageState
        {
            PutUpTime,
            SectionActive,
            NextSession,
            NextSection,
            NotFound
        }

        #region Fields

        /// <summary>
        /// Starting at NotFound means a first NotFound call to ChangeState changes nothing, so the
        /// labels keep the text and visibility set in the designer.
        /// </summary>
        private MessageState _state = MessageState.NotFound;
        /// <summary>
        /// Set by GetSessionEndSection on each tick and read afterwards by PutUpTime; null when no
        /// session has status Run.
        /// </summary>
        private SessionModel _currentSession;
        private SectionModel _currentSection;
        private MainForm _mainForm;

        /// <summary>
        /// Started by LoadData, which gives _timer_Tick the main form it dereferences.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 1000 };

        #endregion

        public TradeFlowInfoControl()
        {
            InitializeComponent();
            // Only subscribed here; ticks begin once LoadData starts the timer.
            _timer.Tick += _timer_Tick;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // TradeFlowTicks is read as a tick count and turned into a time of day in PutUpTime.
            var ticks = _mainForm.TradeFlowTicks;
            PutUpTime(ticks);
        }

        /// <summary>
        /// Can be called again with another form; the field is replaced and the already running
        /// timer keeps going.
        /// </summary>
        public void LoadData(MainForm mainForm)
        {
            _mainForm = mainForm;
            _timer.Start();
        }

        /// <summary>
        /// перемещение панели по центру
        /// </summary>
        private void ChangingPosition()
        {
            // Example for the default width of 776: partWidth is 194, so the section labels go to
            // x = 288, the put-up and section-end titles to 512 and their values to 742. The cast
            // applies before the multiplication, so the fraction of partWidth is dropped first.
            var partWidth = Size.Width / 4.0;
            var widthCenter = Size.Width / 2.0;
            lblSectionTitle.Location = new Point((int)partWidth * 2 - 100, lblSectionTitle.Location.Y);
            lblSectionName.Location = new Point((int)partWidth * 2 - 100, lblSectionName.Location.Y);
            lblPutupTitle.Location = new Point((int)partWidth * 3 - 70, lblPutupTitle.Location.Y);
            lblPutupTime.Location = new Point((int)partWidth * 3 + 160, lblPutupTime.Location.Y);
            lblSectionEndTitle.Location = new Point((int)partWidth * 3 - 70, lblSectionEndTitle.Location.Y);
            lblSectionEndTime.Location = new Point((int)partWidth * 3 + 160, lblSectionEndTime.Location.Y);
            // Read after ChangeState has replaced the message text, so the centring uses the
            // label's current width: at width 776 the centre is 388 and the label starts at 388
            // minus half its width.
            var halfMessageWidth = lblTradeFlowMessage.ClientSize.Width / 2;
            lblTradeFlowMessage.Location = new Point((int)widthCenter - halfMessageWidth, lblTradeFlowMessage.Location.Y);
        }

        /// <summary> 
        /// определяет вермя выставление и тип сообщения 
        /// </summary> 
        private void PutUpTime(long ticks)
        {
            try
            {
                // Compared with TimeSpan start times below, so the tick count is taken as time
                // since midnight.
                var currentTime = new TimeSpan(ticks);
                // Must run first: it refreshes _currentSession and _currentSection that the rest
                // of this method reads.
                GetSessionEndSection();
                if (_currentSession != null)
                {
                    // Example: session start 10:00, now 10:05, put-up duration 00:15 gives
                    // putupTime 00:05. A negative value, before the start time, is also below the
                    // duration and takes the put-up branch.
                    var putupTime = currentTime.Subtract(_currentSession.StartTime);

                    if (putupTime < _currentSession.PutupDuration)
                    {
                        // Continuing the example: 00:15 minus 00:05 shows 00:10:00 to the end of
                        // put-up.
                        var timeTo = _currentSession.PutupDuration.Subtract(putupTime);
                        lblPutupTime.Text = timeTo.ToString("hh\\:mm\\:ss");
                        lblPutupTitle.Text = "Время выставления:";
                        // Overrides the state GetSessionEndSection just set, so during put-up
                        // ChangeState sees a different state on both calls each tick and rewrites
                        // the labels twice.
                        var dictionary = new Dictionary<ControlsValue, string> { { ControlsValue.Section, _currentSection?.Name }, { ControlsValue.Session, _currentSession.Name } };
                        ChangeState(MessageState.PutUpTime, dictionary);
                    }
                    else
                    {
                        if (_currentSection != null)
                        {
                            // Example: section start 10:20, duration 00:30, now 10:35 gives
                            // sectionTime 00:15, and since 10:35 is before 10:50 the label shows
                            // 00:15:00 left.
                            var sectionTime = currentTime.Subtract(_currentSection.StartTime);
                            if (currentTime < _currentSection.StartTime.Add(_currentSection.Duration))
                            {
                                var timeTo = _currentSection.Duration.Subtract(sectionTime);
                                lblPutupTime.Text = timeTo.ToString("hh\\:mm\\:ss");
                                // ChangeState does not set this title; the put-up branch above
                                // sets it back, and it keeps this text after the section ends.
                                lblPutupTitle.Text = "Остаток времени секции:";
                            }
                        }
                    }
                    // Runs whether or not put-up is over; with the example above the label shows
                    // 10:50.
                    if (_currentSection != null)
                        lblSectionEndTime.Text = (_currentSection.StartTime + _currentSection.Duration).ToString("hh\\:mm");
                }
            }
            catch (Exception ex)
            {
                // A MessageBox is modal but does not stop the Windows Forms timer, so the timer is
                // stopped while it is open and a fault that repeats every second opens one dialog
                // at a time.
                _timer.Stop();
                // The inner exception's message is preferred when there is one.
                MessageBox.Show(ex.InnerException?.Message ?? ex.Message, "Ошибка");
                _timer.Start();
                // Logged after the dialog is closed and the timer restarted.
                WriteLog("TradeFlow", ex.InnerException?.Message ?? ex.Message);
            }
        }
        /// <summary>
        /// Определяет след секцию и время конца секции
        /// </summary>
        private void GetSessionEndSection()
        {
            // Filled with the names for the chosen state; the indexer overwrites rather than
            // throws if a key is set twice.
            var dictionary = new Dictionary<ControlsValue, string>();
            if (_mainForm != null)
            {
                // A session whose status is Run is treated as the current one; only the first
                // match is used.
                var session = _mainForm.TradeSettings.Sessions.FirstOrDefault(x => x.Status == SP.Common.Enums.Trades.ProcessStatus.Run);
                // Uses the local clock, not TradeFlowTicks: the earliest session whose start is
                // later than now today.
                var futureSession =
                    _mainForm.TradeSettings.Sessions.Where(x => x.StartTime > DateTime.Now.TimeOfDay).OrderBy(x => x.StartTime).FirstOrDefault();

                MessageState state;
                
                // With a running session the default state is NextSession; the branches below
                // refine it.
                if (session != null)
                {
                    state = MessageState.NextSession;
                    _currentSession = session;
                    lblSessionName.Text = session.Name;
                    // A Run section counts as active, as with sessions.
                    var section = session.Sections?.FirstOrDefault(x => x.Status == SP.Common.Enums.Trades.SectionStatus.Run);
                    var futureSection =
                        session.Sections?.Where(x => x.StartTime > DateTime.Now.TimeOfDay).OrderBy(x => x.StartTime).FirstOrDefault();

                    // A running section wins over a future one. PutUpTime later shows its
                    // remaining time and end time.
                    if (section != null)
                    {
                        state = MessageState.SectionActive;
                        _currentSection = section;
                        dictionary[ControlsValue.Section] = section.Name;
                        dictionary[ControlsValue.Session] = session.Name;
                        lblPutupTime.Visible = true;
                        lblPutupTitle.Visible = true;
                    }
                    else if (futureSection != null)
                    {
                        // No section runs yet, but a later one in the same session exists; the
                        // countdown labels are hidden.
                        state = MessageState.NextSection;
                        dictionary[ControlsValue.Section] = futureSection.Name;
                        dictionary[ControlsValue.Session] = session.Name;
                        _currentSection = null;
                        lblPutupTime.Visible = false;
                        lblPutupTitle.Visible = false;
                    }
                    else if (futureSession != null && section == null)
                    {
                        // Neither a running nor a later section in this session. If the next
                        // session has no sections, the dictionary stays empty and _currentSection
                        // keeps its previous value.
                        state = MessageState.NextSession;
                        section = futureSession.Sections?.FirstOrDefault();
                        if (section != null)
                        {
                            dictionary[ControlsValue.Section] = section.Name;
                            dictionary[ControlsValue.Session] = futureSession.Name;
                            lblPutupTime.Visible = false;
                            lblPutupTitle.Visible = false;
                        }
                    }
                }
                else if (futureSession != null)
                {
                    // No running session: the next session and its first section are shown; a
                    // session without sections gives a null section name.
                    state = MessageState.NextSession;
                    var section = futureSession.Sections?.FirstOrDefault();
                    dictionary[ControlsValue.Section] = section?.Name;
                    dictionary[ControlsValue.Session] = futureSession.Name;
                    // Clearing both fields makes PutUpTime skip all countdown work.
                    _currentSession = null;
                    _currentSection = null;
                    lblPutupTime.Visible = false;
                    lblPutupTitle.Visible = false;
                    lblSectionEndTitle.Visible = false;
                    lblSectionEndTime.Visible = false;
                }
                else
                {
                    // Neither a running nor a later session today.
                    state = MessageState.NotFound;
                    _currentSession = null;
                    _currentSection = null;
                    lblPutupTime.Visible = false;
                    lblPutupTitle.Visible = false;
                    lblSectionEndTitle.Visible = false;
                    lblSectionEndTime.Visible = false;
                }

                // Called on every tick, but ChangeState only rewrites labels when the state
                // differs from the previous one.
                ChangeState(state, dictionary);
            }
        }

       /// <summary>
       /// Изменения текста и положения его
       /// </summary>
       /// <param name="state">Состояние</param>
       /// <param name="values">значения</param>
       private void ChangeState(MessageState state, Dictionary<ControlsValue, string> values)
        {
            // Same-state calls return here, so names that change while the state stays the same
            // are not rewritten, except lblSessionName, which GetSessionEndSection sets directly.
            if (state != _state)
            {
                _state = state;
                // Reset on each change because only NotFound hides these four labels.
                lblSessionTitle.Visible = true;
                lblSectionTitle.Visible = true;
                lblSessionName.Visible = true;
                lblSectionName.Visible = true;
                switch (state)
                {
                    case MessageState.PutUpTime:
                        lblTradeFlowMessage.Text = "Режим выставления";
                        lblTradeFlowMessage.ForeColor = Color.FromArgb(29, 164, 98);
                        lblSessionTitle.Text = "Текущая сессия:";
                        lblSectionTitle.Text = "След. секция:";
                        // A present key with a null value, as from section?.Name, sets the text to
                        // null rather than to an empty string.
                        lblSessionName.Text = values.TryGetValue(ControlsValue.Session, out var putUpSessionName) ? putUpSessionName : "";
                        lblSectionName.Text = values.TryGetValue(ControlsValue.Section, out var putUpSectionName) ? putUpSectionName : "";
                        lblSectionEndTitle.Visible = false;
                        lblSectionEndTime.Visible = false;
                        break;
                    case MessageState.SectionActive:
                        lblTradeFlowMessage.Text = "Режим покупки";
                        lblTradeFlowMessage.ForeColor = Color.FromArgb(29, 164, 98);
                        lblSessionTitle.Text = "Текущая сессия:";
                        lblSectionTitle.Text = "Текущая секция:";
                        lblSessionName.Text = values.TryGetValue(ControlsValue.Session, out var activeSessionName) ? activeSessionName : "";
                        lblSectionName.Text = values.TryGetValue(ControlsValue.Section, out var activeSectionName) ? activeSectionName : "";
                        lblSectionEndTitle.Visible = true;
                        lblSectionEndTime.Visible = true;
                        break;
                    case MessageState.NextSession:
                        lblTradeFlowMessage.Text = "В данное время нету торгов, ожидание следующей сессии";
                        lblTradeFlowMessage.ForeColor = Color.FromArgb(255, 205, 70);
                        lblSessionTitle.Text = "След. сессия:";
                        lblSectionTitle.Text = "След. секция:";
                        lblSessionName.Text = values.TryGetValue(ControlsValue.Session, out var nextSessionName) ? nextSessionName : "";
                        lblSectionName.Text = values.TryGetValue(ControlsValue.Section, out var nextSessionSectionName) ? nextSessionSectionName : "";
                        lblSectionEndTitle.Visible = false;
                        lblSectionEndTime.Visible = false;
                        break;
                    case MessageState.NextSection:
                        lblTradeFlowMessage.Text = "В данное время нету торгов, ожидание следующей секции";
                        lblTradeFlowMessage.ForeColor = Color.FromArgb(255, 205, 70);
                        lblSessionTitle.Text = "Текущая сессия:";
                        lblSectionTitle.Text = "След. секция:";
                        lblSessionName.Text = values.TryGetValue(ControlsValue.Session, out var currentSessionName) ? currentSessionName : "";
                        lblSectionName.Text = values.TryGetValue(ControlsValue.Section, out var nextSectionName) ? nextSectionName : "";
                        lblSectionEndTitle.Visible = false;
                        lblSectionEndTime.Visible = false;
                        break;
                    // Hides every title and name label; only the red message stays.
                    case MessageState.NotFound:
                        lblTradeFlowMessage.Text = "В данное время нету торгов";
                        lblTradeFlowMessage.ForeColor = Color.FromArgb(221, 81, 68);
                        lblSectionEndTitle.Visible = false;
                        lblSectionEndTime.Visible = false;
                        lblSessionTitle.Visible = false;
                        lblSectionTitle.Visible = false;
                        lblSessionName.Visible = false;
                        lblSectionName.Visible = false;
                        break;
                    
                }
                // Recentres after the message text changes, since the text length differs between
                // states.
                ChangingPosition();
            }
        }


        private void TradeFlowInfoControl_Resize(object sender, EventArgs e)
        {
            // Keeps the columns spread over the control's current width when it is resized.
            ChangingPosition();
        }

        private void WriteLog(string category, string message)
        {
            // Written through the static Serilog logger, with category and message as two
            // positional values.
            Log.Information("{0}:{1}", category, message);
        }
    }
}
