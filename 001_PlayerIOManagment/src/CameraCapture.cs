using UnityEngine;
using System.Collections;
using System.IO;
using System;

public class CameraCapture : MonoBehaviour 
{
		private Camera _currentCamera  = null;
		
		private string OUTPUT_SUB_FOLDER = "CaptureData";		
		private bool _moveFrameForward = false;
		
		private RenderTexture _renderTexture = null;
		private int _currentFrame 				= 0;
		
		private float _captureTime 		= 0.0f;
		private int DEFAULT_FPS		 		= 24;
		private int _captureFPS 			= 10;
		private Texture2D _frameData 		= null;	
		private Vector2 _videoSize 			= new Vector2();		
		private string _outputPrefix 		= null;
		private Action<CaptureInfo> _cbFunc = null;
		private string _outputFolder 		= null;
		
		public event Action<CaptureInfo> OnCaptureComplete;
		
		public void CaptureCamera(Camera camera,float captureTime,Action<CaptureInfo> cbFunc)
		{
				Vector2 resize =  new Vector2( (int)(Screen.width * 0.5f),  (int)(Screen.height * 0.5f));
				CaptureCamera(camera,DEFAULT_FPS,captureTime,resize,"out_",cbFunc);
				return;
		}
		
		public void CaptureCamera(Camera camera,int fps,float captureTime,Vector2 videoSize,string outputPrefix,Action<CaptureInfo> cbFunc)
		{
			_cbFunc  = cbFunc;
			_outputPrefix = outputPrefix;
			_videoSize = videoSize;
			_captureFPS = fps;
			_currentFrame = 0;
			_captureTime = captureTime;
			
			_renderTexture = new RenderTexture((int)_videoSize.x,(int)_videoSize.y,16);	
			
			_currentCamera = camera;
			_currentCamera.targetTexture = _renderTexture;		
			_frameData =  new Texture2D((int)_videoSize.x, (int)_videoSize.y, TextureFormat.RGB24, false);			
			
			string dataOutputFolder = Application.persistentDataPath + "/" + OUTPUT_SUB_FOLDER;
			if(Directory.Exists(dataOutputFolder) == true)
			{
				Directory.Delete(dataOutputFolder,true);
			}
			Directory.CreateDirectory(dataOutputFolder);
			Debug.Log("Starting Capture to " + dataOutputFolder);
		
			
			StartCoroutine(StartCapture());
		}
		
		private void FinishCapture()
		{
				Debug.Log("Finished Capture");
				_renderTexture = null;
				RenderTexture.active = null;
			
				CaptureInfo info = new CaptureInfo();
				info.frameDataLocation = Application.persistentDataPath + "/" + OUTPUT_SUB_FOLDER + "/" + _outputPrefix + "%03d.png";
				info.videoSize = _videoSize;
				info.framerate = _captureFPS;
			
				if(_cbFunc != null)
				{
					_cbFunc(info);
				}
			
				if(OnCaptureComplete != null)
					OnCaptureComplete(info);
		}
		
		private IEnumerator  StartCapture()
		{
			yield return null;
	
			float startCaptureTime =  Time.timeSinceLevelLoad;		
		
			while(true)
			{
				
				float timePast = Time.timeSinceLevelLoad - startCaptureTime;
				if(timePast >= _captureTime)
				{
					
					FinishCapture();
					yield break;
				}
				
				Debug.Log("timePast:"+timePast);
				float nextCaptureTime = (_currentFrame+1) * ( 1.0f / _captureFPS );
				if(timePast >= nextCaptureTime )
				{
					
					Debug.Log("Captureing frame " + _currentFrame);
					Debug.Log("nextCaptureTime:"+nextCaptureTime);
					Debug.Log("Time.timeSinceLevelLoad" + Time.timeSinceLevelLoad);
					
					Time.timeScale = 0.0f;
					
					yield return new WaitForEndOfFrame();
					RenderTexture.active = _renderTexture;
					_frameData.ReadPixels(new Rect(0,0,(int)_videoSize.x,(int)_videoSize.y),0,0);
					byte[] bytes = _frameData.EncodeToPNG();				
					string filePath = Application.persistentDataPath + "/" + OUTPUT_SUB_FOLDER + "/" + _outputPrefix + _currentFrame.ToString("000") + ".png";
					File.WriteAllBytes(filePath,bytes);
					RenderTexture.active = null;
					
					++_currentFrame;
				}
				else
				{
					Time.timeScale = 1.0f;
				}
				        
				yield return null;
			}
						
		}

}
