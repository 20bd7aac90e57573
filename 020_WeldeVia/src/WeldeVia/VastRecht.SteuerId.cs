using Dorrinex.CLI.Base;
using System;

namespace weldevia;

public partial class VastRecht
{
  /// <summary>
  /// The tax id the VaSt answer is matched by; "" without a native request.
  /// </summary>
  public virtual unsafe string SteuerId
  {
    get
    {
      TVastRecht* p = m_pVastRecht;
      string result = "";
      if (p != null)
      {
        using (StringConvert converter = new StringConvert(Module1.TVastRecht_GetSteuerId(p)))
          result = converter;
      }
      GC.KeepAlive(this);
      return result;
    }
  }

  public virtual int Reorganize() => 0;
}
