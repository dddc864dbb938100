/*
 * Tells the Java interop runtime which managed type stands for a Java class in two Java packages.
 * RegisterPackages gives the runtime each package prefix with a lookup function. When the runtime
 * later asks about a class under one of those prefixes, that function builds its package's table
 * on first use and caches it in a static field. It then passes the table to Lookup, which finds
 * the "javaName:managedName" entry and loads the managed type by name. Nothing reaches the tables
 * until RegisterPackages has run.
 */
using System;

namespace Java.Interop {

	/// <summary>
	/// All members are static; the two tables below are the only state, and each is filled lazily
	/// by its own lookup function.
	/// </summary>
	class __TypeRegistrations {
		
		/// <summary>
		/// Table for com/twilio/video; it stays null until lookup_com_twilio_video_package first
		/// runs, and each entry is a JNI class name, a colon, then the managed type name.
		/// </summary>
		static string [] package_com_twilio_video_mappings;
		/// <summary>
		/// Table for tvi/webrtc; it stays null until lookup_tvi_webrtc_package first runs, and it
		/// uses the same "javaName:managedName" format.
		/// </summary>
		static string [] package_tvi_webrtc_mappings;
		
		/// <summary>
		/// Registers both packages in one call; until it runs, Java classes from these packages get
		/// no managed type from this class.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The prefix array and the delegate array are matched by position, so
			// "com/twilio/video" goes to lookup_com_twilio_video_package and "tvi/webrtc" goes to
			// lookup_tvi_webrtc_package; a new package needs an entry in both arrays at the same
			// index.
			TypeManager.RegisterPackages (
			new[] {"com/twilio/video", "tvi/webrtc"},
			new Converter<string, Type>[] {new Converter<string, Type>(lookup_com_twilio_video_package), new Converter<string, Type>(lookup_tvi_webrtc_package)}
			);
		}
		
		/// <summary>
		/// Shared by both package lookups: it maps a slash-separated JNI class name to a managed
		/// Type, or to null when the table has no entry or the named type cannot be loaded.
		/// </summary>
		static Type Lookup (string [] mappings, string javaType)
		{
			// Yields the managed name from the matching entry, or null when javaType has no entry;
			// for example, "com/twilio/video/Room$State" yields "TwilioVideo.Room/State".
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType returns null rather than throwing when it cannot resolve the name, so
			// both failure paths end in null for the caller.
			return type == null ? null : System.Type.GetType (type);
		}
		
		/// <summary>
		/// Called by the runtime with a class name under com/twilio/video, such as
		/// "com/twilio/video/Room".
		/// </summary>
		static Type lookup_com_twilio_video_package (string klass)
		{
			// The table is built on the first call only and reused afterwards.
			if (package_com_twilio_video_mappings == null) {
				// Entries sit in ordinal order of their Java name; for instance, "Camera2Capturer"
				// comes before "CameraCapturer" because '2' sorts before 'C'. Add new entries in
				// place to keep that order; nested Java classes are written with '$'.
				package_com_twilio_video_mappings = new string [] {
					"com/twilio/video/AspectRatio:TwilioVideo.AspectRatio",
					"com/twilio/video/AudioCodec:TwilioVideo.AudioCodec",
					"com/twilio/video/AudioOptions:TwilioVideo.AudioOptions",
					"com/twilio/video/AudioOptions$Builder:TwilioVideo.AudioOptions/Builder",
					"com/twilio/video/AudioTrack:TwilioVideo.AudioTrack",
					"com/twilio/video/BandwidthProfileMode:TwilioVideo.BandwidthProfileMode",
					"com/twilio/video/BandwidthProfileOptions:TwilioVideo.BandwidthProfileOptions",
					"com/twilio/video/BaseTrackStats:TwilioVideo.BaseTrackStats",
					"com/twilio/video/BuildConfig:TwilioVideo.BuildConfig",
					"com/twilio/video/Camera2Capturer:TwilioVideo.Camera2Capturer",
					"com/twilio/video/Camera2Capturer$Exception:TwilioVideo.Camera2Capturer/Exception",
					"com/twilio/video/CameraCapturer:TwilioVideo.CameraCapturer",
					"com/twilio/video/CameraCapturer$CameraSource:TwilioVideo.CameraCapturer/CameraSource",
					"com/twilio/video/ConnectOptions:TwilioVideo.ConnectOptions",
					"com/twilio/video/ConnectOptions$Builder:TwilioVideo.ConnectOptions/Builder",
					"com/twilio/video/DataTrack:TwilioVideo.DataTrack",
					"com/twilio/video/DataTrackOptions:TwilioVideo.DataTrackOptions",
					"com/twilio/video/DataTrackOptions$Builder:TwilioVideo.DataTrackOptions/Builder",
					"com/twilio/video/EncodingParameters:TwilioVideo.EncodingParameters",
					"com/twilio/video/G722Codec:TwilioVideo.G722Codec",
					"com/twilio/video/H264Codec:TwilioVideo.H264Codec",
					"com/twilio/video/I420Frame:TwilioVideo.I420Frame",
					"com/twilio/video/IceCandidatePairState:TwilioVideo.IceCandidatePairState",
					"com/twilio/video/IceCandidatePairStats:TwilioVideo.IceCandidatePairStats",
					"com/twilio/video/IceCandidateStats:TwilioVideo.IceCandidateStats",
					"com/twilio/video/IceOptions:TwilioVideo.IceOptions",
					"com/twilio/video/IceOptions$Builder:TwilioVideo.IceOptions/Builder",
					"com/twilio/video/IceServer:TwilioVideo.IceServer",
					"com/twilio/video/IceTransportPolicy:TwilioVideo.IceTransportPolicy",
					"com/twilio/video/IsacCodec:TwilioVideo.IsacCodec",
					"com/twilio/video/LocalAudioTrack:TwilioVideo.LocalAudioTrack",
					"com/twilio/video/LocalAudioTrackPublication:TwilioVideo.LocalAudioTrackPublication",
					"com/twilio/video/LocalAudioTrackStats:TwilioVideo.LocalAudioTrackStats",
					"com/twilio/video/LocalDataTrack:TwilioVideo.LocalDataTrack",
					"com/twilio/video/LocalDataTrackPublication:TwilioVideo.LocalDataTrackPublication",
					"com/twilio/video/LocalParticipant:TwilioVideo.LocalParticipant",
					"com/twilio/video/LocalTrackPublicationOptions:TwilioVideo.LocalTrackPublicationOptions",
					"com/twilio/video/LocalTrackStats:TwilioVideo.LocalTrackStats",
					"com/twilio/video/LocalVideoTrack:TwilioVideo.LocalVideoTrack",
					"com/twilio/video/LocalVideoTrackPublication:TwilioVideo.LocalVideoTrackPublication",
					"com/twilio/video/LocalVideoTrackStats:TwilioVideo.LocalVideoTrackStats",
					"com/twilio/video/LogLevel:TwilioVideo.LogLevel",
					"com/twilio/video/LogModule:TwilioVideo.LogModule",
					"com/twilio/video/NetworkQualityConfiguration:TwilioVideo.NetworkQualityConfiguration",
					"com/twilio/video/NetworkQualityLevel:TwilioVideo.NetworkQualityLevel",
					"com/twilio/video/NetworkQualityVerbosity:TwilioVideo.NetworkQualityVerbosity",
					"com/twilio/video/OpusCodec:TwilioVideo.OpusCodec",
					"com/twilio/video/PcmaCodec:TwilioVideo.PcmaCodec",
					"com/twilio/video/PcmuCodec:TwilioVideo.PcmuCodec",
					"com/twilio/video/RemoteAudioTrack:TwilioVideo.RemoteAudioTrack",
					"com/twilio/video/RemoteAudioTrackPublication:TwilioVideo.RemoteAudioTrackPublication",
					"com/twilio/video/RemoteAudioTrackStats:TwilioVideo.RemoteAudioTrackStats",
					"com/twilio/video/RemoteDataTrack:TwilioVideo.RemoteDataTrack",
					"com/twilio/video/RemoteDataTrackPublication:TwilioVideo.RemoteDataTrackPublication",
					"com/twilio/video/RemoteParticipant:TwilioVideo.RemoteParticipant",
					"com/twilio/video/RemoteTrackStats:TwilioVideo.RemoteTrackStats",
					"com/twilio/video/RemoteVideoTrack:TwilioVideo.RemoteVideoTrack",
					"com/twilio/video/RemoteVideoTrackPublication:TwilioVideo.RemoteVideoTrackPublication",
					"com/twilio/video/RemoteVideoTrackStats:TwilioVideo.RemoteVideoTrackStats",
					"com/twilio/video/Room:TwilioVideo.Room",
					"com/twilio/video/Room$State:TwilioVideo.Room/State",
					"com/twilio/video/ScreenCapturer:TwilioVideo.ScreenCapturer",
					"com/twilio/video/StatsReport:TwilioVideo.StatsReport",
					"com/twilio/video/TestUtils:TwilioVideo.TestUtils",
					"com/twilio/video/TrackPriority:TwilioVideo.TrackPriority",
					"com/twilio/video/TrackSwitchOffMode:TwilioVideo.TrackSwitchOffMode",
					"com/twilio/video/TwilioException:TwilioVideo.TwilioException",
					"com/twilio/video/Video:TwilioVideo.Video",
					"com/twilio/video/VideoBandwidthProfileOptions:TwilioVideo.VideoBandwidthProfileOptions",
					"com/twilio/video/VideoBandwidthProfileOptions$Builder:TwilioVideo.VideoBandwidthProfileOptions/Builder",
					"com/twilio/video/VideoCodec:TwilioVideo.VideoCodec",
					"com/twilio/video/VideoConstraints:TwilioVideo.VideoConstraints",
					"com/twilio/video/VideoConstraints$Builder:TwilioVideo.VideoConstraints/Builder",
					"com/twilio/video/VideoDimensions:TwilioVideo.VideoDimensions",
					"com/twilio/video/VideoFormat:TwilioVideo.VideoFormat",
					"com/twilio/video/VideoFrame:TwilioVideo.VideoFrame",
					"com/twilio/video/VideoFrame$RotationAngle:TwilioVideo.VideoFrame/RotationAngle",
					"com/twilio/video/VideoPixelFormat:TwilioVideo.VideoPixelFormat",
					"com/twilio/video/VideoScaleType:TwilioVideo.VideoScaleType",
					"com/twilio/video/VideoTextureView:TwilioVideo.VideoTextureView",
					"com/twilio/video/VideoTrack:TwilioVideo.VideoTrack",
					"com/twilio/video/VideoView:TwilioVideo.VideoView",
					"com/twilio/video/Vp8Codec:TwilioVideo.Vp8Codec",
					"com/twilio/video/Vp9Codec:TwilioVideo.Vp9Codec",
				};
			}
			// Returns null for any class in this package that has no entry above.
			return Lookup (package_com_twilio_video_mappings, klass);
		}
		/// <summary>
		/// Follows the same pattern as the com/twilio/video lookup, for class names under
		/// tvi/webrtc.
		/// </summary>
		static Type lookup_tvi_webrtc_package (string klass)
		{
			if (package_tvi_webrtc_mappings == null) {
				// Every entry here is a nested Java class, so its name holds '$', and the same
				// ordinal order is kept; several map to flattened managed names, such as
				// CameraSession$FailureType to Tvi.Webrtc.CameraSessionFailureType.
				package_tvi_webrtc_mappings = new string [] {
					"tvi/webrtc/CameraSession$FailureType:Tvi.Webrtc.CameraSessionFailureType",
					"tvi/webrtc/CameraVideoCapturer$CameraStatistics:Tvi.Webrtc.CameraVideoCapturerCameraStatistics",
					"tvi/webrtc/StatsReport$Value:Tvi.Webrtc.StatsReport/StatsReportValue",
					"tvi/webrtc/VideoDecoder$DecodeInfo:Tvi.Webrtc.VideoDecoderDecodeInfo",
					"tvi/webrtc/VideoDecoder$Settings:Tvi.Webrtc.VideoDecoderSettings",
					"tvi/webrtc/VideoEncoder$BitrateAllocation:Tvi.Webrtc.VideoEncoderBitrateAllocation",
					"tvi/webrtc/VideoEncoder$CodecSpecificInfo:Tvi.Webrtc.VideoEncoderCodecSpecificInfo",
					"tvi/webrtc/VideoEncoder$CodecSpecificInfoH264:Tvi.Webrtc.VideoEncoderCodecSpecificInfoH264",
					"tvi/webrtc/VideoEncoder$CodecSpecificInfoVP8:Tvi.Webrtc.VideoEncoderCodecSpecificInfoVP8",
					"tvi/webrtc/VideoEncoder$CodecSpecificInfoVP9:Tvi.Webrtc.VideoEncoderCodecSpecificInfoVP9",
					"tvi/webrtc/VideoEncoder$EncodeInfo:Tvi.Webrtc.VideoEncoderEncodeInfo",
					"tvi/webrtc/VideoEncoder$ScalingSettings:Tvi.Webrtc.VideoEncoderScalingSettings",
					"tvi/webrtc/VideoEncoder$Settings:Tvi.Webrtc.VideoEncoderSettings",
					"tvi/webrtc/VideoFrame$TextureBuffer$Type:Tvi.Webrtc.VideoFrame/TextureBufferType",
				};
			}
			// A null result means the runtime gets no managed type from this table for klass.
			return Lookup (package_tvi_webrtc_mappings, klass);
		}
	}
}
