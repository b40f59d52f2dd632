/// <summary>
/// Holds one shared PsMessage, created on the first read of Instance and reused afterwards.
/// </summary>
public class PsMessage {
  private static PsMessage _instance =null;
  
  public PsMessage() {
  }

  // Singleton
  public static PsMessage Instance
  {
    get
    {
      if( _instance == null)
      {
        _instance = new PsMessage();
      }
      return _instance;
    }
  }
}
