/*
 * Holds the English captions as get-only properties of one shared instance, CT.Current. The tests
 * expect the settings form's labels and buttons to show these exact values, so changing a text
 * here changes what those tests compare against.
 */
namespace Obsalin
{
    /// <summary>
    /// The texts the forms show, in English.
    /// </summary>
    public class CT
    {
        /// <summary>
        /// Created once when the type initializes, so every caller reads the same instance.
        /// </summary>
        public static CT Current { get; } = new CT();

        public string Options { get; } = "Options";

        public string Filters { get; } = "Filters";

        public string Login { get; } = "Login";

        public string Username { get; } = "Username";

        public string Password { get; } = "Password";

        public string IsSaveOnlyHasPhone { get; } = "Save only ads that have a phone";

        public string Interval { get; } = "Interval";

        public string GetDetail { get; } = "Get detail";

        public string GetList { get; } = "Get list";

        public string NextPage { get; } = "Next page";

        public string Seconds { get; } = "seconds";

        public string FilterBlockedUrls { get; } = "Blocked URLs, separated by commas";

        public string ResetDefault { get; } = "Reset to default";

        /// <summary>
        /// The form's initials info label appends this text after the formatted initials, as in
        /// "+62(8), +62(1). " followed by this sentence.
        /// </summary>
        public string PhoneInitial { get; } = "Only phones with these initials are saved";
    }
}
