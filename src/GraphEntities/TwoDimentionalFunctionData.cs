/*
 * A named point set: the inherited empty point list plus a graph name that starts out empty.
 */
using System;

namespace GraphEntities {
  
  [Serializable]
  public class TwoDimentionalFunctionData : Points {
    public string m_graphName;

    public TwoDimentionalFunctionData() {
      m_graphName = "";
	}
	  
    public string GraphName {
      get {
        return m_graphName;
      }
      set {
        m_graphName = value;
      }
    }
  }
}
