namespace TPDUploader {
	/// <summary>
	/// The program's client of the upload service, as myTODService is of the TOD service.
	/// </summary>
	class myService : TPDUploader.WebReference.TPDService
	{
	}
}
