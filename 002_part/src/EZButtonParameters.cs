/*
 * Sends a configurable message, with at most one argument, to a target object: SendParameters
 * picks the argument by parameterType, finds Target by name if unset, then calls SendMessage.
 */
using UnityEngine;


[AddComponentMenu("EZ GUI/Melrolia/Button Parameters")]
public class EZButtonParameters : MonoBehaviour {
	   public enum ParameterType
		{   _None ,
			_string ,
			_int ,
			_float ,
			_gameObject ,
			_object
		}
		void SendParameters( )
			{
			
				   object param = null ;
				switch (parameterType  )
				{
					// _None lands here, leaving param null so the message goes out with no
					// argument.
					default :
					break;
					
					 case ParameterType._int : 
					  param = paramInt ;
					break;
					
					 case ParameterType._float : 
					  param = paramFloat ;
					break;
					
					 case ParameterType._string : 
					  param = paramString ;
					break;
					
					 case ParameterType._gameObject : 
					  param = paramGameObject ;
					break;
					
					 case ParameterType._object : 
					  param = paramObject ;
					break;
					
				}
				
				  
				
				// A found object stays cached in Target; if none is found, the next call searches
				// again.
				if(Target == null)	
				Target = GameObject.Find(gameObjectName) ;


                if (Target != null)
                {
					// A _gameObject or _object choice with an empty field also yields null and
					// sends no argument; DontRequireReceiver keeps a missing method silent.
					if( param != null)
						Target.SendMessage( methodToInvoke ,param,SendMessageOptions.DontRequireReceiver);
					else		
					Target.SendMessage( methodToInvoke ,SendMessageOptions.DontRequireReceiver ) ;
			
					
                }
			}
			
			
				public string gameObjectName ;
	public string methodToInvoke ;
	
	
	public string paramString ;
	public int paramInt = 0 ;
	public float paramFloat = 0 ;
	public GameObject paramGameObject = null ;
	public Object paramObject = null ;
	public ParameterType parameterType = ParameterType._None ;
	
	public GameObject Target ;
}
