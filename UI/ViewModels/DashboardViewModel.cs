/*
 * Drives a dashboard list of exercises: on initialization it loads every exercise lookup from
 * GymModel, sorts them by an id order saved in GYMSettingsStorage, and wraps each in an
 * ExerciseItemViewModel. After loading, each add or remove on Items writes the current id order
 * back to settings, so creating and deleting exercises keep the stored order in step. Opening an
 * exercise remembers its id, and on the next activation that one item is reloaded and refreshed in
 * place before a rating prompt check runs. SelectedExercise and EditExerciseMode together drive an
 * edit mode for renaming and removing the chosen item. All exercises can also be exported as XML
 * and attached to a new e-mail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Models;
using System.Collections.ObjectModel;
using Domain;
using System.IO;
using System.Collections.Specialized;
using LocalSettings;
using Windows.UI.Popups;
using Domain.Base;
using GYMm.Utils;
using Common.Utils;
using Common.Extensions;

namespace GYMm.UI.ViewModels
{
    public class DashboardViewModel : Screen
    {
        private bool _firstStart;
        /// <summary>
        /// Id of the exercise last opened from the dashboard; UpdateAsync uses it to know which
        /// single item to refresh after returning.
        /// </summary>
        private Guid? _lastNavigatedExerciseId;

        protected override async void OnInitialize()
        {
            base.OnInitialize();
            // The list is built once here; later activations only refresh the last opened item
            // instead of reloading everything.
            await InitAsync();

        }

        #region [Properties]

        private GymModel _model;

        private ObservableCollection<ExerciseItemViewModel> _items;
        public ObservableCollection<ExerciseItemViewModel> Items
        {
            get { return _items; }
            set
            {
                if (_items != value)
                {
                    _items = value;
                    NotifyOfPropertyChange(() => Items);
                }
            }
        }

        private ExerciseItemViewModel _selectedExercise;
        public ExerciseItemViewModel SelectedExercise
        {
            get { return _selectedExercise; }
            set
            {
                if (_selectedExercise != value)
                {
                    _selectedExercise = value;
                    NotifyOfPropertyChange(() => SelectedExercise);
                }
            }
        }

        private bool _showProgress;
        public bool ShowProgress
        {
            get
            {
                return _showProgress;
            }
            set
            {
                if (_showProgress != value)
                {
                    _showProgress = value;
                    NotifyOfPropertyChange(() => ShowProgress);
                }
            }
        }

        private bool _noExercises;
        public bool NoExercises
        {
            get
            {
                return _noExercises;
            }
            set
            {
                if (_noExercises != value)
                {
                    _noExercises = value;
                    NotifyOfPropertyChange(() => NoExercises);
                }
            }
        }

        private bool _editExerciseMode;
        public bool EditExerciseMode
        {
            get { return _editExerciseMode; }
            set
            {
                if (_editExerciseMode != value)
                {
                    _editExerciseMode = value;
                    NotifyOfPropertyChange(() => EditExerciseMode);
                }
            }
        }



        #endregion

        #region [ctor]
        public DashboardViewModel(GymModel model)
        {
            _model = model;
        }
        #endregion

        #region [Methods]

        private static async Task TimeForRate()
        {
            // Because of the short-circuit, the attempt counter is incremented only while the
            // dialog has not been accepted, and the dialog appears only when the returned count
            // equals LaunchCountForRate.
            if (!GYMSettingsStorage.RateDialogIsShown && GYMSettingsStorage.IncRateAttemptCount() == GYMSettingsStorage.LaunchCountForRate)
            {
                var dialog = new MessageDialog("If you enjoy using GYM Guru, please take a moment to rate the app? Thank for your support!", "Rate GYM Guru");
                dialog.Commands.Add(new UICommand("Rate Now", async (x) =>
                {
                    // The flag is set before the store launch, so the prompt is not offered again
                    // even if the launch itself does not succeed.
                    GYMSettingsStorage.RateDialogIsShown = true;
                    Uri storeLink = new Uri("ms-windows-store:reviewapp?appid=YOUR_APP_ID");
                    await Windows.System.Launcher.LaunchUriAsync(storeLink);
                }));
                dialog.Commands.Add(new UICommand("Later", (x) =>
                {
                    // Choosing Later leaves RateDialogIsShown false and calls
                    // IncLaunchCountForRate instead.
                    GYMSettingsStorage.IncLaunchCountForRate();
                }));
                await dialog.ShowAsync();
            }
        }

        private async Task UpdateAsync()
        {
            if (_lastNavigatedExerciseId.HasValue)
            {
                // A null lookup leaves the dashboard unchanged.
                var lookup = await _model.LoadLookupAsync(_lastNavigatedExerciseId.Value);
                //update dashboard item
                if (lookup != null)
                {
                    var item = Items.FirstOrDefault(x => x.ExerciseId == lookup.ExerciseId);
                    // The existing view model is updated in place, so the item keeps its position
                    // in Items and its bindings.
                    ToExerciseItemViewModel(lookup, item);
                }
            }
        }

        private async Task InitAsync()
        {
            var loadedLookups = await _model.LoadAllLookupsAsync();

            Items = new ObservableCollection<ExerciseItemViewModel>(ApplyOrder(loadedLookups).Select(x => ToExerciseItemViewModel(x)));
            // Subscribing after the collection is built keeps the initial population from
            // rewriting the saved order.
            Items.CollectionChanged += Items_CollectionChanged;

            UpdateNoExercises();
        }

        private static IEnumerable<ExerciseLookup> ApplyOrder(List<ExerciseLookup> loadedLookups)
        {
            // Each saved id is paired with its position in the stored list, which becomes its sort
            // key.
            var savedOrder = (GYMSettingsStorage.LoadOrder() ?? new List<Guid>()).Select((x, i) => new { Index = i, ExerciseId = x });
            if (savedOrder.IsNullOrEmpty()) return loadedLookups;
            // Left join of loaded lookups onto saved positions: ids with no saved position get
            // int.MaxValue and sort after all saved ones, and since LINQ ordering is stable they
            // keep their loaded order. Example: saved order [B, A] and loaded [A, C, B] give keys
            // A=1, C=int.MaxValue, B=0, producing B, A, C.
            var ordered = from l in loadedLookups
                          join b in savedOrder on l.ExerciseId equals b.ExerciseId into g
                          from b in g.DefaultIfEmpty(new { Index = int.MaxValue, ExerciseId = l.ExerciseId })
                          orderby b.Index
                          select new { Index = b.Index, ExerciseLookup = l };
            return ordered.Select(x => x.ExerciseLookup);
        }

        /// <summary>
        /// Converts exercise from model to view model object
        /// </summary>
        /// <param name="lookup">Original model object</param>
        /// <param name="itemViewModel">View model object which requires update (if null new instance of view model will be created)</param>
        /// <returns></returns>
        private static ExerciseItemViewModel ToExerciseItemViewModel(ExerciseLookup lookup, ExerciseItemViewModel itemViewModel = null)
        {
            var result = itemViewModel ?? new ExerciseItemViewModel();
            result.ExerciseId = lookup.ExerciseId;
            result.Date = lookup.Date;
            result.ExerciseDisplayName = lookup.DisplayName;
            result.MaxWeight = lookup.RecordWeight;
            result.Weight = lookup.MaxWeight;
            // The cup shows when the record and max weights match within 0.01 and the date is less
            // than two days old; for example record 100, max 100, dated yesterday shows it, while
            // the same values dated three days ago do not.
            result.IsCupDisplayed = Math.Abs(lookup.RecordWeight - lookup.MaxWeight) < 0.01 && (DateTimeHelper.Now - lookup.Date).TotalDays < 2;
            // An item counts as empty only when both weights are effectively zero.
            result.IsEmpty = lookup.MaxWeight < 0.01 && lookup.RecordWeight < 0.01;
            // The record is shown when the weights differ by more than 0.01; a difference of
            // exactly 0.01 shows neither the record nor the cup.
            result.IsRecordDisplayed = Math.Abs(lookup.RecordWeight - lookup.MaxWeight) > 0.01;
            return result;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each add or remove on the list persists the new id order, which ApplyOrder reads
            // back on the next load.
            SaveItemsOrder();
        }

        private void UpdateNoExercises()
        {
            NoExercises = Items == null || Items.Count == 0;
        }

        #endregion

        #region [Events handlers]

        public async void NavigateToExerciseDetails(ExerciseItemViewModel item)
        {
            ShowProgress = true;
            var id = item.ExerciseId;
            // Stored before loading so that OnActivate, on returning to this screen, can refresh
            // this item.
            _lastNavigatedExerciseId = id;
            var exercise = await _model.LoadExerciseByIdAsync(id);
            ShowProgress = false;
            IoC.Get<INavigationService>().NavigateToViewModel<ExerciseViewModel>(exercise);
        }

        public async Task CreateNewExercise()
        {
            var proto = new Exercise
            {
                ExerciseLogs = new List<ExerciseLog>(),
            };

            // The exercise is saved first, and the new dashboard item then takes its id and
            // display name from the saved prototype.
            await _model.SaveExerciseAsync(proto);

            var newItem = new ExerciseItemViewModel
            {
                ExerciseId = proto.Id,
                ExerciseDisplayName = proto.DisplayName,
                IsEmpty = true
            };
            // Adding to Items fires CollectionChanged, which also saves the order with the new id
            // last.
            Items.Add(newItem);
            UpdateNoExercises();
            SelectedExercise = newItem;
        }

        public async Task RemoveExerciseAsync()
        {
            // Requires SelectedExercise to be set, as ShowExerciseEditDialog does; exercises with
            // no weights are removed at once, others only after the user confirms with Remove.
            if (SelectedExercise.IsEmpty)
            {
                await RemoveExercise();
            }
            else
            {
                UICommandInvokedHandler handler = async (x) =>
                {
                    await RemoveExercise();
                };
                await MessageDialogHelper.ShowDialogAsync("CONFIRMATION", "Do you really want to remove the exercise?", new UICommand("Remove", handler));
            }
        }

        private async Task RemoveExercise()
        {
            await _model.RemoveExerciseAsync(SelectedExercise.ExerciseId);
            // Both lines read SelectedExercise, so they must run before HideExerciseEditDialog
            // clears it; First throws if no item has that id, and the removal fires
            // CollectionChanged, which saves the shortened order.
            Items.Remove(Items.First(x => x.ExerciseId == SelectedExercise.ExerciseId));
            HideExerciseEditDialog();
            UpdateNoExercises();
        }

        public async Task UpdateExerciseDisplayNameAsync()
        {
            // Saves the name currently held on the selected item, then leaves edit mode.
            await _model.SaveExerciseDisplayNameAsync(SelectedExercise.ExerciseId, SelectedExercise.ExerciseDisplayName);
            HideExerciseEditDialog();
        }

        public void HideExerciseEditDialog()
        {
            // Clearing the selection together with the mode flag ends edit mode fully.
            SelectedExercise = null;
            EditExerciseMode = false;
        }

        public void ShowExerciseEditDialog(ExerciseItemViewModel item)
        {
            SelectedExercise = item;
            EditExerciseMode = true;
        }

        protected override async void OnActivate()
        {
            base.OnActivate();

            if (_firstStart == false)
            {
                // Refreshes the item for the exercise opened last time, if any, before the rating
                // check runs.
                await UpdateAsync();
            }
            _firstStart = false;
            await TimeForRate();
        }

        protected override void OnDeactivate(bool close)
        {
            base.OnDeactivate(close);
        }

        public void SaveItemsOrder()
        {
            // Stores ids in the current visual order of Items.
            GYMSettingsStorage.SaveOrder(Items.Select(x => x.ExerciseId));
        }

        public async Task SaveAll()
        {
            var exercises = await _model.LoadAllAsync();
            XmlModel.ToXDoc(exercises);
        }
        public async Task SendDbToEmail()
        {
            Windows.Storage.Streams.InMemoryRandomAccessStream stream = null;
            try
            {
                var exercises = await _model.LoadAllAsync();
                // Every exercise is serialized to an XML document, which is written into an
                // in-memory stream and attached to the compose window as DB.xml.
                var result = XmlModel.ToXDoc(exercises);

                stream = new Windows.Storage.Streams.InMemoryRandomAccessStream();
                result.Save(stream.AsStream());

                await EmailUtils.ShowComposeNewEmailAsync(stream, "DB.xml", string.Format("This is your exercises database on {0}.", DateTimeHelper.Now), "support@mail.example");
                stream.Dispose();
            }
            catch (Exception ex)
            {
                // The null-conditional dispose covers failures that happen before the stream is
                // created; the exception message is then shown to the user.
                stream?.Dispose();
                var dialog = new MessageDialog(ex.Message, "Some problems occured during sending");
                dialog.ShowAsync();
            }
        }
        #endregion

    }
}
