namespace AdbAdapter
{
	/// <summary>
	/// Devices are equal when Pid, Vid and SerialNumber match; the other fields are ignored.
	/// </summary>
	public struct Device
	{
		public string Pid;
		public string Product;
		public string Vid;
		public string Manufacturer;
		public string SerialNumber;
        public string PhoneUA;
        public string Brand;
        public bool Available;

        public override bool Equals(object obj)
		{
			if (!(obj is Device))
				return false;

			Device d = (Device)obj;

			if (d.Pid == Pid && d.Vid == Vid && d.SerialNumber == SerialNumber)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Built from the same fields as Equals, so equal devices hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return string.Format("{0}|{1}|{2}", Pid, Vid, SerialNumber).GetHashCode();
		}
	}
}
