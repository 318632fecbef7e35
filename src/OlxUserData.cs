/*
 * Carries one user profile record: text fields, flags for phone, ban and business status, an
 * integer id, an image array, a showroom address object and an untyped locations value. Every
 * member is a plain getter and setter over a private field with no checks, so nulls and any values
 * pass through unchanged. Public names are lower snake_case while the fields use camelCase. Any
 * code that maps data onto this class by property name depends on the exact public spellings.
 */
namespace Obsalin
{
	public class OlxUserData
	{
        private string aboutValue;

        private bool anonymousValue;

        /// <summary>
        /// hasPhone and phoneValue are independent. Setting one never updates the other, so
        /// has_phone can be true while phone is null.
        /// </summary>
        private bool hasPhone;

        /// <summary>
        /// The id is 0 when it has never been set.
        /// </summary>
        private int idValue;

        /// <summary>
        /// The setter stores the array reference without copying it. The getter returns that same
        /// instance, so changes a caller makes to its elements show up here. The array may also be
        /// null.
        /// </summary>
        private OlxUserImages[] imagesValue;

        private bool isBanned;

        private bool isBusiness;

        /// <summary>
        /// Phone visibility is kept apart from hasPhone. Both flags must be read to know whether a
        /// number is present and shown.
        /// </summary>
        private bool isPhoneVisible;

        private string langValue;

        /// <summary>
        /// The locations value is typed object, so it can hold any value. Readers must check its
        /// runtime type before using it.
        /// </summary>
        private object locationsValue;

        private string nameValue;

        /// <summary>
        /// nameProvided is not derived from nameValue. A name can be present while this flag is
        /// false.
        /// </summary>
        private bool nameProvided;

        private string phoneValue;

        /// <summary>
        /// The showroom address stays null until a value is assigned.
        /// </summary>
        private OlxShowroomAddress showroomAddress;

        /// <summary>
        /// The verification status is a free string. No set of allowed values is enforced here.
        /// </summary>
        private string verificationStatus;

        public string about
        {
            get
            {
                return this.aboutValue;
            }
            set
            {
                this.aboutValue = value;
            }
        }

        public bool anonymous
        {
            get
            {
                return this.anonymousValue;
            }
            set
            {
                this.anonymousValue = value;
            }
        }

        public bool has_phone
        {
            get
            {
                return this.hasPhone;
            }
            set
            {
                this.hasPhone = value;
            }
        }

        public int id
        {
            get
            {
                return this.idValue;
            }
            set
            {
                this.idValue = value;
            }
        }

        public OlxUserImages[] images
        {
            get
            {
                return this.imagesValue;
            }
            set
            {
                this.imagesValue = value;
            }
        }

        public bool is_banned
        {
            get
            {
                return this.isBanned;
            }
            set
            {
                this.isBanned = value;
            }
        }

        public bool is_business
        {
            get
            {
                return this.isBusiness;
            }
            set
            {
                this.isBusiness = value;
            }
        }

        public bool is_phone_visible
        {
            get
            {
                return this.isPhoneVisible;
            }
            set
            {
                this.isPhoneVisible = value;
            }
        }

        public string lang
        {
            get
            {
                return this.langValue;
            }
            set
            {
                this.langValue = value;
            }
        }

        public object locations
        {
            get
            {
                return this.locationsValue;
            }
            set
            {
                this.locationsValue = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameValue;
            }
            set
            {
                this.nameValue = value;
            }
        }

        public bool name_provided
        {
            get
            {
                return this.nameProvided;
            }
            set
            {
                this.nameProvided = value;
            }
        }

        public string phone
        {
            get
            {
                return this.phoneValue;
            }
            set
            {
                this.phoneValue = value;
            }
        }

        public OlxShowroomAddress showroom_address
        {
            get
            {
                return this.showroomAddress;
            }
            set
            {
                this.showroomAddress = value;
            }
        }

        public string verification_status
        {
            get
            {
                return this.verificationStatus;
            }
            set
            {
                this.verificationStatus = value;
            }
        }
    }
}
