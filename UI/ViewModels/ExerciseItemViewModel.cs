/*
 * Holds the display state of one exercise entry as bindable properties. Each setter stores a new
 * value and raises a change notification through Caliburn.Micro's PropertyChangedBase, so a bound
 * view refreshes. Setters compare first, so assigning an equal value raises nothing.
 */
using Caliburn.Micro;
using System;

namespace GYMm.UI.ViewModels
{
    public class ExerciseItemViewModel : PropertyChangedBase
    {
        private string _exerciseDisplayName;
        private bool _isRecordDisplayed;
        private bool _isCupDisplayed;
        private double _weight;
        private double _maxWeight;
        private DateTime _date;
        private bool _isEmpty;

        /// <summary>
        /// Plain auto-property: unlike the others, it raises no change notification, so a view
        /// bound to it won't see later changes.
        /// </summary>
        public Guid ExerciseId { get; set; }

        public string ExerciseDisplayName
        {
            get { return _exerciseDisplayName; }
            set
            {
                if (_exerciseDisplayName != value)
                {
                    _exerciseDisplayName = value;
                    // The lambda form lets Caliburn.Micro take the property name from the
                    // expression, so renaming the property keeps the notification name in step.
                    NotifyOfPropertyChange(() => ExerciseDisplayName);
                }
            }
        }
        
        public bool IsRecordDisplayed
        {
            get { return _isRecordDisplayed; }
            set
            {
                if (_isRecordDisplayed != value)
                {
                    _isRecordDisplayed = value;
                    NotifyOfPropertyChange(() => IsRecordDisplayed);
                }
            }
        }
        
        public bool IsCupDisplayed
        {
            get { return _isCupDisplayed; }
            set
            {
                if (_isCupDisplayed != value)
                {
                    _isCupDisplayed = value;
                    NotifyOfPropertyChange(() => IsCupDisplayed);
                }
            }
        }
        
        public double Weight
        {
            get { return _weight; }
            set 
            {
                // Uses double equality: NaN never equals itself, so assigning NaN again notifies
                // every time, while 0.0 and -0.0 count as equal and raise nothing.
                if (_weight != value)
                {
                    _weight = value;
                    NotifyOfPropertyChange(() => Weight);
                }
            }
        }
        
        public double MaxWeight
        {
            get { return _maxWeight; }
            set
            {
                if(_maxWeight != value)
                {
                    _maxWeight = value;
                    NotifyOfPropertyChange(() => MaxWeight);
                }
            }
        }

        public DateTime Date
        {
            get { return _date; }
            set
            {
                // DateTime inequality compares ticks only, so a value differing just in Kind
                // counts as unchanged and is neither stored nor notified.
                if(_date != value)
                {
                    _date = value;
                    NotifyOfPropertyChange(() => Date);
                }
            }
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
            set
            {
                if(_isEmpty != value)
                {
                    _isEmpty = value;
                    NotifyOfPropertyChange(() => IsEmpty);
                }
            }
        }
    }
}
