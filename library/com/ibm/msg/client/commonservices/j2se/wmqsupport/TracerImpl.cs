/*
 * Connects a set of Diagnostics.* properties to the default tracer. Each setting is registered in
 * the shared PropertyStore with a default. Only when the commonservices group reports an override
 * are the values read back and turned into trace store keys, a trace level and logger handlers.
 * The constructor does a reduced form of this, turning trace status on from Diagnostics.MQ alone.
 * getTracerOptionsFromProperties runs the base options first and then applies these mappings. The
 * FFDC directory it records is kept in an instance field and handed to each FFST record written
 * through the five-argument ffst.
 */
using System;

namespace com.ibm.msg.client.commonservices.j2se.wmqsupport
{
	
	
	public class TracerImpl : global::com.ibm.msg.client.commonservices.j2se.trace.DefaultTracer
	{
		
		/// <summary>
		/// Property key whose trimmed value, if it equals enabled ignoring case, switches trace
		/// status on; enabled is also its registered default.
		/// </summary>
		public const global::System.String DiagnosticsMQ = "Diagnostics.MQ";
		
		public const global::System.String DiagnosticsJava = "Diagnostics.Java";
		
		/// <summary>
		/// Accepts high, medium or low, ignoring case; any other value leaves the trace level as it
		/// was.
		/// </summary>
		public const global::System.String DiagnosticsJavaTraceDetail = "Diagnostics.Java.Trace.Detail";
		
		public const global::System.String DiagnosticsJavaTraceDestinationFile = "Diagnostics.Java.Trace.Destination.File";
		
		public const global::System.String DiagnosticsJavaTraceDestinationConsole = "Diagnostics.Java.Trace.Destination.Console";
		
		public const global::System.String DiagnosticsJavaTraceDestinationPathname = "Diagnostics.Java.Trace.Destination.Pathname";
		
		public const global::System.String DiagnosticsJavaFFDCDestinationPathname = "Diagnostics.Java.FFDC.Destination.Pathname";
		
		public const global::System.String enabled = "enabled";
		
		public const global::System.String disabled = "disabled";
		
		public const global::System.String component_explorer = "explorer";
		
		public const global::System.String component_soap = "soap";
		
		public const global::System.String component_mqjava = "wmqjavaclasses";
		
		public const global::System.String detail_high = "high";
		
		public const global::System.String detail_medium = "medium";
		
		public const global::System.String detail_low = "low";
		
		public const global::System.String ffdcDirProperty = "com.ibm.msg.client.commonservices.wmq.ffdcdir";
		
		/// <summary>
		/// Directory passed to each FFST record written through the five-argument ffst; filled only
		/// inside the override branch of getTracerOptionsFromProperties.
		/// </summary>
		private global::System.String ffdcDirectory;
		
		/// <summary>
		/// The body is empty, so calling it sets up nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 14, 232, 58, 231, 72, 143, 98, 
                                                                       109, 112, 109, 239, 69 })]
		public TracerImpl()
		{
			// Starts with no FFDC directory, so ffst passes null until a path is stored later.
			this.ffdcDirectory = null;
			// Registers Diagnostics.MQ with enabled as its default ahead of the read below;
			// getTracerOptionsFromProperties repeats this same registration.
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsMQ, TracerImpl.enabled);
			// Values are read back only if the commonservices group reports an override; otherwise
			// trace status is left as it is.
			if (global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.wasOverridden("com.ibm.mq.commonservices", null))
			{
				global::System.String value = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(TracerImpl.DiagnosticsMQ).Trim();
				// For example " Enabled " trims to "Enabled", matches ignoring case, and trace
				// status becomes ON; any other value leaves status unchanged rather than setting
				// it OFF.
				if (string.Equals(value, TracerImpl.enabled, StringComparison.OrdinalIgnoreCase))
				{
					global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.set("com.ibm.msg.client.commonservices.trace.status", "ON");
				}
			}
			global::System.GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Registers the Diagnostics properties with their defaults and, when
		/// they have been overridden, maps them onto the trace status, the
		/// trace level, console output, the trace file name and the FFDC
		/// directory.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 31, 198, 111, 111, 111, 111, 143, 111, 
                                                                       143, 130, 112, 112, 109, 207, 144, 109, 
                                                                       103, 111, 102, 111, 166, 144, 237, 69, 176, 
                                                                       109, 176, 144, 139, 245, 69 })]
		protected internal override void getTracerOptionsFromProperties()
		{
			// The base options are gathered first, so the Diagnostics mappings below are applied
			// after them.
			base.getTracerOptionsFromProperties();
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsMQ, TracerImpl.enabled);
			// Every Diagnostics key is registered with its default before any is read inside the
			// override branch: file and console destinations default to disabled, detail to
			// medium, and the FFDC path to ".".
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsJava, "");
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsJavaTraceDetail, TracerImpl.detail_medium);
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsJavaTraceDestinationFile, TracerImpl.disabled);
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsJavaTraceDestinationConsole, TracerImpl.disabled);
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsJavaTraceDestinationPathname, "");
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(TracerImpl.DiagnosticsJavaFFDCDestinationPathname, ".");
			// Same override test as the constructor; when it fails, none of the values below are
			// read, the trace level and handlers stay as the base left them, and ffdcDirectory
			// keeps its earlier value.
			if (global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.wasOverridden("com.ibm.mq.commonservices", null))
			{
				global::System.String value = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(TracerImpl.DiagnosticsMQ).Trim();
				if (string.Equals(value, TracerImpl.enabled, StringComparison.OrdinalIgnoreCase))
				{
					global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.set("com.ibm.msg.client.commonservices.trace.status", "ON");
				}
				// Maps detail to a numeric trace level: high gives 10, medium 6, low 3. For
				// example "LOW " trims and matches low, so the level becomes 3; unrecognised text
				// sets no level.
				value = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(TracerImpl.DiagnosticsJavaTraceDetail).Trim();
				if (string.Equals(value, TracerImpl.detail_high, StringComparison.OrdinalIgnoreCase))
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.setTraceLevel(10);
				}
				else if (string.Equals(value, TracerImpl.detail_medium, StringComparison.OrdinalIgnoreCase))
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.setTraceLevel(6);
				}
				else if (string.Equals(value, TracerImpl.detail_low, StringComparison.OrdinalIgnoreCase))
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.setTraceLevel(3);
				}
				value = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(TracerImpl.DiagnosticsJavaTraceDestinationFile).Trim();
				value = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(TracerImpl.DiagnosticsJavaTraceDestinationConsole).Trim();
				if (string.Equals(value, TracerImpl.enabled, StringComparison.OrdinalIgnoreCase))
				{
					// Each pass through this branch with console enabled adds another
					// ConsoleHandler; nothing here removes one added earlier.
					this.getLogger().addHandler(new global::java.util.logging.ConsoleHandler());
				}
				// The trace pathname is copied, trimmed, into trace.outputName on every pass
				// through the branch, even when it still holds its registered default.
				value = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(TracerImpl.DiagnosticsJavaTraceDestinationPathname).Trim();
				global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.set("com.ibm.msg.client.commonservices.trace.outputName", value);
				// Stored trimmed for ffst; the registered default "." applies when no pathname was
				// supplied.
				this.ffdcDirectory = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(TracerImpl.DiagnosticsJavaFFDCDestinationPathname).Trim();
			}
		}
		
		/// <summary>
		/// Writes an FFST record, using the configured FFDC directory.
		/// </summary>
		/// <param name="sourceClass">
		/// The object triggering the first failure data
		/// capture.
		/// </param>
		/// <param name="methodSignature">
		/// The method at which the processing of the first
		/// failure data capture.
		/// </param>
		/// <param name="probeID">
		/// The unique ProbeID which ids this FFST point in the
		/// code.
		/// </param>
		/// <param name="data">
		/// These are the data values in the key-value pair to be
		/// written as a part of the FFST record.
		/// </param>
		/// <param name="header">
		/// This is any header information required in the FFST
		/// file.
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/" +
			"String;+Ljava/lang/Object;>;Ljava/lang/String;)Ljava/lang/String;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(142)]
		public override global::System.String ffst(global::System.Object sourceClass, global::System.String methodSignature, global::System.String probeID, global::java.util.HashMap data, global::System.String header)
		{
			// Delegates to the six-argument overload with ffdcDirectory, which stays null until
			// the override branch of getTracerOptionsFromProperties stores a path after
			// construction.
			return ffst(sourceClass, methodSignature, probeID, data, header, this.ffdcDirectory);
		}
	}
}
