/*
 * Holds one named map point: a string Key, marked as the entity's identity by the Key attribute,
 * plus a name and latitude and longitude as doubles, each property simply reading and writing its
 * field.
 */
using System.ComponentModel.DataAnnotations;
namespace WallyMapWebSite.POCOModel
{
	public class Wallys
	{
		private string key;
		private string name;
		private double latitude;
		private double longitude;
		[Key]
		public string Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		public double Latitude
		{
			get
			{
				return latitude;
			}
			set
			{
				latitude = value;
			}
		}
		public double Longitude
		{
			get
			{
				return longitude;
			}
			set
			{
				longitude = value;
			}
		}
	}
}
