/*
 * Backs the screen for one exercise. On activation it takes the exercise from Parameter, and
 * Update recomputes every bound statistic and chart from two logs: the current log, picked by
 * SelectedExerciseLogIndex from the logs sorted newest first, and the log just older than it. A
 * 100 ms DispatcherTimer refreshes TimeElapsed while the screen is active. Adding, editing and
 * removing sets goes through the dialog methods, which write through GymModel, reload the exercise
 * by Id and run Update again. Saving and removing are refused unless index 0, the newest log, is
 * selected.
 */
using Caliburn.Micro;
using Common.Extensions;
using Common.UI.Controls.Utils;
using Common.Utils;
using Domain;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Popups;
using Windows.UI.Xaml;

namespace GYMm.UI.ViewModels
{
    public class ExerciseViewModel : Screen
    {
        /// <summary>
        /// Upper bound on weight times reps for one set in SaveSetLog, so 100 × 60 = 6000 is
        /// rejected while 100 × 50 = 5000 passes.
        /// </summary>
        public const double MAX_VOLUME = 5000;

        /// <summary>
        /// Created and started in the constructor, started again in OnActivate and stopped in
        /// OnDeactivate.
        /// </summary>
        private DispatcherTimer _timer;

        private GymModel _model;
        private Exercise _exercise;
        /// <summary>
        /// Log at SelectedExerciseLogIndex in newest-first order, or an empty placeholder; set only
        /// by SetCurrentAndPreviousLogs.
        /// </summary>
        private ExerciseLog _curExerciseLog;
        /// <summary>
        /// Next older log after _curExerciseLog, or an empty placeholder when the current log is
        /// the oldest one.
        /// </summary>
        private ExerciseLog _prevExerciseLog;

        /// <summary>
        /// Exercise handed in before activation; OnActivate copies it into _exercise and uses it
        /// without reloading.
        /// </summary>
        public Exercise Parameter { get; set; }

        private DoubleBarChartItemsSource _barItems;
        public DoubleBarChartItemsSource BarItems
        {
            get
            {
                return _barItems;
            }
            set
            {
                if (_barItems != value)
                {
                    _barItems = value;
                    NotifyOfPropertyChange("BarItems");
                }
            }
        }

        private ObjectSource _abscItems;
        public ObjectSource AbscItems
        {
            get { return _abscItems; }
            set { if (_abscItems != value) {  _abscItems = value; NotifyOfPropertyChange("AbscItems"); } }
        }

        private bool _isRecordWeightWorkout;
        public bool IsRecordWeightWorkout
        {
            get { return _isRecordWeightWorkout; }
            set { if (_isRecordWeightWorkout != value) { _isRecordWeightWorkout = value; NotifyOfPropertyChange("IsRecordWeightWorkout"); } }
        }

        private bool _isRecordVolumeWorkout;
        public bool IsRecordVolumeWorkout
        {
            get { return _isRecordVolumeWorkout; }
            set { if (_isRecordVolumeWorkout != value) { _isRecordVolumeWorkout = value; NotifyOfPropertyChange("IsRecordVolumeWorkout"); } }
        }

        private DoubleSource _volumeHistory;
        public DoubleSource VolumeHistory
        {
            get { return _volumeHistory; }
            set
            {
                if (_volumeHistory != value)
                {
                    _volumeHistory = value;
                    NotifyOfPropertyChange("VolumeHistory");
                }
            }
        }

        private DateTimeChartItemsSource _weightIntervals;
        public DateTimeChartItemsSource WeightIntervals
        {
            get { return _weightIntervals; }
            set
            {
                if (_weightIntervals != value)
                {
                    _weightIntervals = value;
                    NotifyOfPropertyChange("WeightIntervals");
                }
            }
        }

        private DateTime _lastExerciseLogDateTime;
        public DateTime LastExerciseLogDateTime
        {
            get { return _lastExerciseLogDateTime; }
            set { if (_lastExerciseLogDateTime != value) { _lastExerciseLogDateTime = value; NotifyOfPropertyChange("LastExerciseLogDateTime"); } }
        }

        private DateTime _presentExerciseLogDateTime;
        public DateTime PresentExerciseLogDateTime
        {
            get { return _presentExerciseLogDateTime; }
            set { if (_presentExerciseLogDateTime != value) { _presentExerciseLogDateTime = value; NotifyOfPropertyChange("PresentExerciseLogDateTime"); } }
        }

        private int _workoutsCount;
        public int WorkoutsCount
        {
            get { return _workoutsCount; }
            set { if (_workoutsCount != value) { _workoutsCount = value; NotifyOfPropertyChange("WorkoutsCount"); } }
        }

        private double _recordVolume;
        public double RecordVolume
        {
            get { return _recordVolume; }
            set { if (_recordVolume != value) { _recordVolume = value; NotifyOfPropertyChange("RecordVolume"); } }
        }

        private int _lastVolume;
        public int LastVolume
        {
            get { return _lastVolume; }
            set { if (_lastVolume != value) { _lastVolume = value; NotifyOfPropertyChange("LastVolume"); } }
        }

        private double _volume;
        public double Volume
        {
            get { return _volume; }
            set { if (_volume != value) { _volume = value; NotifyOfPropertyChange("Volume"); } }
        }

        private double _recordWeight;
        public double RecordWeight
        {
            get { return _recordWeight; }
            set { if (_recordWeight != value) { _recordWeight = value; NotifyOfPropertyChange("RecordWeight"); } }
        }

        private double _lastWeight;
        public double LastWeight
        {
            get { return _lastWeight; }
            set { if (_lastWeight != value) { _lastWeight = value; NotifyOfPropertyChange("LastWeight"); } }
        }

        private double _weight;
        public double Weight
        {
            get { return _weight; }
            set { if (_weight != value) { _weight = value; NotifyOfPropertyChange("Weight"); } }
        }

        private string _exerciseDisplayName;
        public string ExerciseDisplayName
        {
            get { return _exerciseDisplayName; }
            set { if (_exerciseDisplayName != value) { _exerciseDisplayName = value; NotifyOfPropertyChange("ExerciseDisplayName"); } }
        }

        /// <summary>
        /// True while the set dialog is open; GoToNext and GoToPrev do nothing in this state.
        /// </summary>
        private bool _setLogMode;
        public bool IsSetLogMode
        {
            get { return _setLogMode; }
            set
            {
                if (_setLogMode != value)
                {
                    _setLogMode = value;
                    NotifyOfPropertyChange("IsSetLogMode");                    
                }
            }
        }

        private bool _isFirstWorkout;
        public bool IsFirstWorkout
        {
            get { return _isFirstWorkout; }
            set { if (_isFirstWorkout != value) { _isFirstWorkout = value; NotifyOfPropertyChange("IsFirstWorkout"); } }
        }

        private double _selectedWeight;
        public double SelectedWeight
        {
            get { return _selectedWeight; }
            set { if (_selectedWeight != value) { _selectedWeight = value; NotifyOfPropertyChange("SelectedWeight"); } }
        }

        private double _selectedReps;
        public double SelectedReps
        {
            get { return _selectedReps; }
            set { if (_selectedReps != value) { _selectedReps = value; NotifyOfPropertyChange("SelectedReps"); } }
        }

        private SetLog _selectedSetLog;
        public SetLog SelectedSetLog
        {
            get { return _selectedSetLog; }
            set { if (_selectedSetLog != value) { _selectedSetLog = value; NotifyOfPropertyChange("SelectedSetLog"); } }
        }

        /// <summary>
        /// 0 is the newest log, and higher values go back in time; SetNewSelectedExerciseLogIndex
        /// keeps it within the log count.
        /// </summary>
        private int _selectedExerciseLogIndex;
        public int SelectedExerciseLogIndex
        {
            get { return _selectedExerciseLogIndex; }
            set { if (_selectedExerciseLogIndex != value) { _selectedExerciseLogIndex = value; NotifyOfPropertyChange("SelectedExerciseLogIndex"); } }
        }

        private TimeSpan _timeElapsed;

        /// <summary>
        /// Unlike the other properties this setter has no equality check, so every timer tick
        /// raises a change notification.
        /// </summary>
        public TimeSpan TimeElapsed
        {
            get { return _timeElapsed; }
            set
            {
                _timeElapsed = value;
                NotifyOfPropertyChange("TimeElapsed");
            }
        }



        public ExerciseViewModel(GymModel model)
        {
            // The timer starts at once, but each tick returns early until OnActivate has set
            // _exercise.
            _timer = new DispatcherTimer();
            _model = model;
            _timer.Interval = TimeSpan.FromMilliseconds(100);
            _timer.Tick += _timer_Tick;
            _timer.Start();
        }

        /// <summary>
        /// Reads the elapsed time from _exercise.GetLastLog() rather than _curExerciseLog, so it
        /// does not depend on the selected log.
        /// </summary>
        private void _timer_Tick(object sender, object e)
        {
            // update time spent exercising
            if (_exercise == null)
            {
                return;
            }

            var log = _exercise.GetLastLog();
            if (log == null)
            {
                return;
            }

            TimeElapsed = log.LastSetElapsedTime();
        }

        /// <summary>
        /// Passes false to InitAsync, so Update runs on the Parameter instance exactly as it was
        /// handed in.
        /// </summary>
        protected override async void OnActivate()
        {
            base.OnActivate();

            _exercise = Parameter;
            _timer.Start();

            await InitAsync(false);
        }

        protected override void OnDeactivate(bool close)
        {
            base.OnDeactivate(close);
            _timer.Stop();
        }

        /// <summary>
        /// With load true, _exercise is replaced by a fresh copy fetched by Id, so changes just
        /// written through _model appear in Update.
        /// </summary>
        private async Task InitAsync(bool load = true)
        {
            if (load)
            {
                _exercise = await _model.LoadExerciseByIdAsync(_exercise.Id);
            }
            Update();
        }

        /// <summary>
        /// Example: with logs from Monday, Wednesday and Friday, index 0 gives current Friday and
        /// previous Wednesday, while index 2 gives current Monday and an empty previous log. A null
        /// or empty list sets both to placeholders so Update can still read their dates and sets.
        /// </summary>
        private void SetCurrentAndPreviousLogs()
        {
            var selectedIndex = SelectedExerciseLogIndex;

            if (_exercise.ExerciseLogs.IsNullOrEmpty())
            {
                _curExerciseLog = ExerciseLog.GetEmpty();
                _prevExerciseLog = ExerciseLog.GetEmpty();
                return;
            }

            var exerciseLogs = _exercise.ExerciseLogs.OrderByDescending(x => x.LogDate).ToList();

            _curExerciseLog = exerciseLogs[selectedIndex];

            if (selectedIndex + 1 < exerciseLogs.Count)
            {
                _prevExerciseLog = exerciseLogs[selectedIndex + 1];
            }
            else
            {
                _prevExerciseLog = ExerciseLog.GetEmpty();
            }
        }

        /// <summary>
        /// Must run after SetCurrentAndPreviousLogs, because every value below is read from the two
        /// logs it picks.
        /// </summary>
        private void Update()
        {
            SetCurrentAndPreviousLogs();

            IsFirstWorkout = _exercise.ExerciseLogs.Count == 0;

            ExerciseDisplayName = _exercise.DisplayName;

            LastExerciseLogDateTime = _prevExerciseLog.LogDate;

            PresentExerciseLogDateTime = _curExerciseLog.LogDate;

            WorkoutsCount = _exercise.ExerciseLogs.Count;

            double recordVolume = _exercise.GetRecordVolume();

            RecordVolume = recordVolume;

            LastVolume = _prevExerciseLog.GetVolume();

            int volume = _curExerciseLog.GetVolume();

            Volume = volume;

            double recordWeight = _exercise.GetRecordWeight();

            RecordWeight = recordWeight;

            LastWeight = _prevExerciseLog.MaxWeight();

            double weight = _curExerciseLog.MaxWeight();

            Weight = weight;

            // Compares the current log with the all-time record using a 0.01 tolerance: a record
            // of 80 and a current maximum of 80 gives true, while 79.5 gives false.
            IsRecordWeightWorkout = Math.Abs(recordWeight - weight) < 0.01;

            IsRecordVolumeWorkout = Math.Abs(recordVolume - volume) < 0.01;
            // Pairs the sets of the current and previous logs in end-time order, and keys each bar
            // by set Id, the same Id that ShowAddSetLogDialog(Guid) later looks up.
            BarItems = new DoubleBarChartItemsSource(_curExerciseLog.Sets.OrderBy(x => x.EndDateTime).Select(x => new BarItem<double>(x.Id, x.Weight)).ToList(),
                                                     _prevExerciseLog.Sets.OrderBy(x => x.EndDateTime).Select(x => new BarItem<double>(x.Id, x.Weight)).ToList());
            // One point for each set of every log, with logs ordered oldest first, so the series
            // spans the whole history and not just the selected log.
            VolumeHistory = new DoubleSource() { Items = GetHistory(_exercise.ExerciseLogs, x => x.GetTotal()) };
            // Keyed by EndDateTime, so ToDictionary throws if two sets in the current log share
            // the same end time.
            WeightIntervals = new DateTimeChartItemsSource(_curExerciseLog.Sets.ToDictionary(x => x.EndDateTime,x => x.Weight));

            // Used only to build the axis labels below and never exposed as a property.
            IntBarChartItemsSource reps = new IntBarChartItemsSource(_curExerciseLog.Sets.OrderBy(x => x.EndDateTime).Select(x => new BarItem<int>(x.Id, x.Repetitions)).ToList(),
                                                    _prevExerciseLog.Sets.OrderBy(x => x.EndDateTime).Select(x => new BarItem<int>(x.Id,x.Repetitions)).ToList());

            // When reps.Count is above 40 no labels are produced (null). Above 10, each label
            // shows only the current reps; otherwise RepsToString combines the previous and
            // current values.
            AbscItems = new ObjectSource() 
            { 
                Items = reps.Count > 40 ? null : reps.ForEach<string>((res, curReps, prevReps, i, isLast) =>
                    {
                        res.Add(RepsToString(curReps.Value, prevReps.Value, reps.Count > 10));
                    })
            };
        }

        /// <summary>
        /// Examples: value 0 with backValue 8 gives "8"; value 10 with backValue 0 gives "10"; 10
        /// and 8 give "8|10"; both zero give "--". When light is set, only value is printed, zeros
        /// included.
        /// </summary>
        private static string RepsToString(double value, double backValue, bool light = false)
        {
            if (light)
            {
                return value.ToString();
            }

            if (IsZero(value) && !IsZero(backValue))
            {
                return backValue.ToString();
            }

            if (!IsZero(value) && IsZero(backValue))
            {
                return value.ToString();
            }

            if (!IsZero(value) && !IsZero(backValue))
            {
                return string.Format("{0}|{1}", backValue, value);
            }

            return "--";
        }

        /// <summary>
        /// Any value below 0.01 counts as zero, negatives included.
        /// </summary>
        private static bool IsZero(double value)
        {
            return value < 0.01;
        }

        /// <summary>
        /// Logs are ordered by LogDate ascending, while sets inside each log keep their stored
        /// order.
        /// </summary>
        private List<double> GetHistory(List<ExerciseLog> list, Func<SetLog, double> selector)
        {
            var history = new List<double>();

            foreach (var log in list.OrderBy(x => x.LogDate))
            {
                history.AddRange(log.Sets.Select(selector));
            }

            return history;
        }

        /// <summary>
        /// Moves toward newer logs by decrementing the index; at index 0 the range check rejects
        /// the move.
        /// </summary>
        public void GoToNext()
        {
            if (IsSetLogMode) { return; }

            var newIndex = SelectedExerciseLogIndex - 1;

            SetNewSelectedExerciseLogIndex(newIndex);
        }

        /// <summary>
        /// An out-of-range index is ignored silently, without running Update.
        /// </summary>
        private void SetNewSelectedExerciseLogIndex(int val)
        {
            if (val >= 0 && val < _exercise.ExerciseLogs.Count)
            {
                SelectedExerciseLogIndex = val;

                Update();
            }
        }

        /// <summary>
        /// Moves toward older logs; past the oldest log nothing changes.
        /// </summary>
        public void GoToPrev()
        {
            if (IsSetLogMode) { return; }

            var newIndex = SelectedExerciseLogIndex + 1;

            SetNewSelectedExerciseLogIndex(newIndex);
        }

        /// <summary>
        /// Resolves the navigation service from the IoC container on each call.
        /// </summary>
        public void GoToDashboard()
        {
            IoC.Get<INavigationService>().NavigateToViewModel<DashboardViewModel>();
        }
        #region AddSetLogDialog

        /// <summary>
        /// A null SelectedSetLog tells SaveSetLog to create a new set rather than update one.
        /// </summary>
        public void ShowAddSetLogDialog()
        {
            SelectedSetLog = null;

            IsSetLogMode = true;
        }

        /// <summary>
        /// Searches the current log first, then the previous one, because bar Ids come from both
        /// series.
        /// </summary>
        public void ShowAddSetLogDialog(Guid setId)
        {
            SelectedSetLog = _curExerciseLog.Sets.FirstOrDefault(x => x.Id == setId) ?? _prevExerciseLog.Sets.FirstOrDefault(x => x.Id == setId) ;
            SelectedWeight = SelectedSetLog.Weight;
            SelectedReps = SelectedSetLog.Repetitions;

            IsSetLogMode = true;
        }

        /// <summary>
        /// ResetSelection pre-fills weight and reps from the latest set for the next entry.
        /// </summary>
        public void HideAddSetLogDialog()
        {
            SelectedSetLog = null;

            IsSetLogMode = false;

            ResetSelection();
        }

        /// <summary>
        /// Checks run in order: past-log refusal (dialog stays open), then validation, then update
        /// or create. Example: 60 × 10 = 600 is saved, while 120 × 50 = 6000 or any reps of 0 or
        /// less closes the dialog and shows a message. A successful save reloads the exercise and
        /// closes the dialog.
        /// </summary>
        public async Task SaveSetLog(double weight, int reps)
        {
            if (SelectedExerciseLogIndex != 0)
            {                
                await ShowPastProhibitedMessage();
                return;
            }
            else if (IsZero(weight) || reps <= 0 || (weight * reps) > MAX_VOLUME)
            {
                IsSetLogMode = false;

                var message = new MessageDialog("Please provide valid values of weight and repetitions");
                await message.ShowAsync();
                return;
            }
            else if (SelectedSetLog != null)
            {                
                // Edits the selected instance in place before passing it to the model.
                SelectedSetLog.Weight = weight;
                SelectedSetLog.Repetitions = reps;
                await _model.UpdateSetLogAsync(SelectedSetLog);
            }
            else
            {
                var curExerciseLog = _exercise.GetLastLog();
                // An Id of Guid.Empty or a completed last log means a new ExerciseLog is created
                // before the set is added.
                if (curExerciseLog.Id == Guid.Empty || curExerciseLog.IsCompleted())
                {
                    curExerciseLog = await CreateNewExerciseLog(_exercise);
                }

                await CreateNewSetLog(curExerciseLog.Id, weight, reps);
            }

            await InitAsync(true);

            HideAddSetLogDialog();
        }

        private async Task ShowPastProhibitedMessage()
        {
            var message = new MessageDialog("You can't log sets in the past!");
            await message.ShowAsync();
        }

        /// <summary>
        /// Stamps the set with DateTimeHelper.Now, which later orders it in the charts and in
        /// ResetSelection.
        /// </summary>
        private async Task CreateNewSetLog(Guid exerciseLogId, double weight, int reps)
        {
            SetLog set = new SetLog()
            {
                Weight = weight,
                Repetitions = reps,
                EndDateTime = DateTimeHelper.Now
            };

            await _model.SaveSetLogAsync(exerciseLogId, set);
        }

        /// <summary>
        /// Returns the same instance given to CreateExerciseLogAsync; the caller reads its Id after
        /// that call completes.
        /// </summary>
        private async Task<ExerciseLog> CreateNewExerciseLog(Exercise exercise)
        {
            ExerciseLog curExerciseLog = new ExerciseLog()
            {
                LogDate = DateTimeHelper.Now,
                Sets = new List<SetLog>()
            };

            await _model.CreateExerciseLogAsync(exercise.Id, curExerciseLog);

            return curExerciseLog;
        }

        /// <summary>
        /// Removal runs only if the user picks "Remove" in the confirmation dialog; the past-log
        /// check comes first, as in SaveSetLog.
        /// </summary>
        public async Task RemoveSelectedSetLogAsync()
        {
            if (SelectedExerciseLogIndex != 0)
            {
                await ShowPastProhibitedMessage();
            }
            else
            {
                ResetSelection();                

                await MessageDialogHelper.ShowDialogAsync("CONFIRMATION", "Do you really want to remove the exercise set log?", new UICommand("Remove", x => RemoveSelectedSetLog()));
            }
        }

        /// <summary>
        /// Picks the set with the latest EndDateTime in the exercise's last log, or zeros when that
        /// log has no sets.
        /// </summary>
        private void ResetSelection()
        {
            var last = _exercise.GetLastLog().Sets.OrderByDescending(x => x.EndDateTime).FirstOrDefault();

            SelectedWeight = last == null ? 0 : last.Weight;
            SelectedReps = last == null ? 0 : last.Repetitions;
        }

        /// <summary>
        /// Called from the UICommand callback, so it is async void; it removes the set, reloads the
        /// exercise, then closes the dialog.
        /// </summary>
        private async void RemoveSelectedSetLog()
        {
            await _model.RemoveSetLogAsync(SelectedSetLog);

            await InitAsync(true);

            HideAddSetLogDialog();
        }

        #endregion
    }
}
