/*
 * Holds one saved task (ID, type, description, link, date added, done flag, date last opened) and
 * converts it to and from a "|||"-joined record in Settings.Default.savedData. The string
 * constructor parses a stored record, and the other constructor builds a task from separate
 * values. SaveTask overwrites the record at a given position, AddTask appends a new one, and both
 * then call Settings.Default.Save() to persist the change.
 */
using System;

using System.Windows.Forms;
using WelviRa.Properties;
using System.ComponentModel;

namespace WelviRa
{
    class Task
    {
        private string _type;
        private string _description;
        private string _url;
        private DateTime _dateAdded;
        private DateTime _dateLastOpened;
        private int _taskID;
        private bool _isChecked;
        private Settings _tasks;
        /// <summary>
        /// Scheme prefixes used to normalize the link whenever a record is written.
        /// </summary>
        private static string HTTP_HEADER = "http://";
        private static string HTTPS_HEADER = "https://";
        
        public Task(string task)
        {            
            string[] stringSeparators = new string[] {"|||"};

            // Fields are, in order: ID, type, description, link, date added, done flag, date last
            // opened. A blank field stays in its place.
            string[] result = task.Split(stringSeparators, StringSplitOptions.None);

            // Indexes follow the stored order, so the ID is at index 0 and the done flag at index
            // 5; a record with fewer than seven fields throws here.
            _type = result[1];
            _description = result[2];
            _url = result[3];
            // Dates are parsed with the current culture, matching how the writers concatenate
            // DateTime values.
            _dateAdded = Convert.ToDateTime(result[4]);
            _dateLastOpened = Convert.ToDateTime(result[6]);
            _taskID = Convert.ToInt32(result[0]);
            _isChecked = Convert.ToBoolean(result[5]);
        }

        public Task(string type, string description, string url, DateTime dateAdded, DateTime dateLastOpened, int taskID, bool isChecked)
        {

            _type = type;
            _description = description;
            _url = url;
            _dateAdded = dateAdded;
            _dateLastOpened = dateLastOpened;
            _taskID = taskID;
            _isChecked = isChecked;
        }

        #region Class Properties

        public int TaskID
        {
            set { _taskID = value; }
            get { return _taskID; }
        }

        public string Type
        {
            set { _type = value; }
            get { return _type; }
        }

        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }

        public string URL
        {
            set { _url = value; }
            get { return _url; }
        }

        public DateTime DateAdded
        {
            set { _dateAdded = value; }
            get { return _dateAdded; }
        }

        public DateTime DateLastOpened
        {
            set { _dateLastOpened = value; }
            get { return _dateLastOpened; }
        }

        public bool IsChecked
        {
            set { _isChecked = value; }
            get { return _isChecked; }
        }

        #endregion
       

        /// <summary>
        /// Replaces the record at taskIndex rather than appending, so the position must already
        /// exist.
        /// </summary>
        public void SaveTask(int taskIndex)
        {
            Settings.Default.savedData[taskIndex] = _taskID + "|||" + _type + "|||" + _description + "|||" + 
                (this._url.StartsWith(HTTPS_HEADER) ? HTTPS_HEADER : HTTP_HEADER) + this._url.Replace(HTTP_HEADER, "").Replace(HTTPS_HEADER, "") + "|||" + _dateAdded
                + "|||" + _isChecked + "|||" + _dateLastOpened;
            Settings.Default.Save();
        }

        public void AddTask()
        {

            // Unlike SaveTask, this stamps DateTime.Now as the date added and does not update
            // _dateAdded.
            Settings.Default.savedData.Add(_taskID + "|||" + _type + "|||" + _description + "|||" + (this._url.StartsWith(HTTPS_HEADER) ? HTTPS_HEADER : HTTP_HEADER) + this._url.Replace(HTTP_HEADER, "").Replace(HTTPS_HEADER, "") + "|||" + DateTime.Now
                + "|||" + _isChecked + "|||" + _dateLastOpened);

            Settings.Default.Save();
        }

    }
}
