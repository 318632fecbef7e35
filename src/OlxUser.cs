/*
 * Wraps one OlxUserData under the property data, which stays null until assigned.
 */
namespace Obsalin
{
	public class OlxUser
	{
		private OlxUserData userData;

		public OlxUserData data
		{
			get
			{
				return this.userData;
			}
			set
			{
				this.userData = value;
			}
		}
	}
}
