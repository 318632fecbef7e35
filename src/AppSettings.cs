/*
 * Holds user-editable settings as plain read and write properties: a username and password, a
 * phone format and phone prefix filter, a flag for keeping only entries that have a phone, three
 * integer Min/Max pairs, and a URL filter string. The constructor gives every property a starting
 * value, so Username and Password are never null on a new instance. The other string defaults come
 * from Module1.SERT. No setter checks its input, so callers must keep each Min no greater than its
 * Max themselves.
 */
namespace Obsalin
{
	public class AppSettings
	{
        private string phoneFormat;

        private string filterPhoneInitial;

        private string username;

        private string password;

        /// <summary>
        /// This field backs IsSaveOnlyHasPhone and starts as false.
        /// </summary>
        private bool isSaveOnlyHasPhone;

        /// <summary>
        /// The three interval pairs (List, NextPage, Detail) are stored separately. Their setters
        /// accept any int, including negatives or a Min larger than its Max.
        /// </summary>
        private int intervalListMin;

        private int intervalListMax;

        private int intervalNextPageMin;

        private int intervalNextPageMax;

        private int intervalDetailMin;

        private int intervalDetailMax;

        /// <summary>
        /// The URL filter is held as one string, not a list. Any splitting into parts happens in
        /// the code that reads it.
        /// </summary>
        private string filterUrls;

        public string PhoneFormat
        {
            get
            {
                return this.phoneFormat;
            }
            set
            {
                this.phoneFormat = value;
            }
        }

        public string FilterPhoneInitial
        {
            get
            {
                return this.filterPhoneInitial;
            }
            set
            {
                this.filterPhoneInitial = value;
            }
        }

        public string Username
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        public bool IsSaveOnlyHasPhone
        {
            get
            {
                return this.isSaveOnlyHasPhone;
            }
            set
            {
                this.isSaveOnlyHasPhone = value;
            }
        }

        public int IntervalListMin
        {
            get
            {
                return this.intervalListMin;
            }
            set
            {
                this.intervalListMin = value;
            }
        }

        public int IntervalListMax
        {
            get
            {
                return this.intervalListMax;
            }
            set
            {
                this.intervalListMax = value;
            }
        }

        public int IntervalNextPageMin
        {
            get
            {
                return this.intervalNextPageMin;
            }
            set
            {
                this.intervalNextPageMin = value;
            }
        }

        public int IntervalNextPageMax
        {
            get
            {
                return this.intervalNextPageMax;
            }
            set
            {
                this.intervalNextPageMax = value;
            }
        }

        public int IntervalDetailMin
        {
            get
            {
                return this.intervalDetailMin;
            }
            set
            {
                this.intervalDetailMin = value;
            }
        }

        public int IntervalDetailMax
        {
            get
            {
                return this.intervalDetailMax;
            }
            set
            {
                this.intervalDetailMax = value;
            }
        }

        public string FilterUrls
        {
            get
            {
                return this.filterUrls;
            }
            set
            {
                this.filterUrls = value;
            }
        }

		/// <summary>
		/// The constructor assigns through the public setters rather than the fields, so a default
		/// behaves the same as a value set from outside.
		/// </summary>
		public AppSettings()
		{
			// Empty strings rather than null let callers use the credentials in string operations
			// without a null check.
			this.Username = "";
			this.Password = "";
			// Both this string default and the two below come from Module1.SERT, called with a
			// literal and an integer. Their resulting values are not visible in this class.
			this.PhoneFormat = global::Module1.SERT("\0", 1878224625);
			this.FilterPhoneInitial = global::Module1.SERT("綏", 2072804790);
			this.IsSaveOnlyHasPhone = false;
			// Each interval pair starts at Min 1 and Max 5, so every range begins with Min below
			// Max.
			this.IntervalListMin = 1;
			this.IntervalListMax = 5;
			this.IntervalNextPageMin = 1;
			this.IntervalNextPageMax = 5;
			this.IntervalDetailMin = 1;
			this.IntervalDetailMax = 5;
			this.FilterUrls = global::Module1.SERT("", 845172523);
		}
    }
}
