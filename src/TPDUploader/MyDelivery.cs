using System;
using TPDUploader.WebReference;

namespace TPDUploader
{
  /// <summary>
  /// A delivery stop waiting to be sent, with the record number that messages about it name.
  /// </summary>
  class MyDelivery
  {
    public FinalDeliveryRequest deliveryRequest = null;
    public Int32 recNo = 0;
  }

  /// <summary>
  /// A pickup stop waiting to be sent, with the record number that messages about it name.
  /// </summary>
  class MyPickup
  {
    public FinalPickupRequest pickupRequest = null;
    public Int32 recNo = 0;
  }
}
