/*
 * Runs one background link-parsing worker for the spider and turns commands into starting,
 * suspending, resuming, stopping or restarting it. exec handles each command while holding a lock
 * on this instance. In the download-at-known-addresses mode it marks parsing as done and skips the
 * command switch. run builds the LinkParser and its thread only when no parser exists. suspend
 * aborts the work and drops the thread but keeps the parser, so resume can start a fresh thread on
 * it; stop also drops the parser, so the next run starts anew.
 */
using System;
using System.Threading;
using System.Net;
using System.Windows.Forms;
using Velrinia.Net;

namespace Velrinia.WebSpider
{
	public class ParsingController
	{
		public enum COMMAND {RUN=0, SUSPEND, RESUME, STOP, RESTART, RESTART_ALL, UPDATE}

		private IWebSpider mainApp;

		private LinkParser linkParser = null;
		
		public ParsingController(IWebSpider mainApp)
		{
			registerWebRequestPrefix();
			this.mainApp = mainApp;
		}

		public static void registerWebRequestPrefix()
		{
			// The FTP prefix is registered only when the runtime's major version is 1.
			if (System.Environment.Version.Major == 1) //Only for .NET 1.0/1.1
			{
				WebRequest.RegisterPrefix("ftp://", new FtpRequestCreator());
			}
		}

		public static void updateSharedEnvironment(ProjectContext projectContext)
		{
			if (projectContext == null)
				return;

			LinkParser.initCookies(projectContext);
		}

		protected void updateRuntimeContexts()
		{
			updateSharedEnvironment(mainApp.getProjectContext());
			if(linkParser != null)
				linkParser.updateRuntimeContextsSafe();
		}

		public void exec(COMMAND com)
		{
			lock(this)
			{				
				if(com == COMMAND.UPDATE)
					updateRuntimeContexts();

				// This check comes after the UPDATE handling, so UPDATE still refreshes the
				// contexts in that mode; UPDATE has no case in the switch below.
				object projectMode = mainApp.getProjectContext().getProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
				if(projectMode != null 
					&& (ProjectContext.PROJECT_MODE_ENUM)projectMode == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES)
				{
					mainApp.getProjectContext().setParsingStatus(true);
					return;
				}

				switch(com)
				{
					case(COMMAND.RUN):
						run();
						return;
					
					case(COMMAND.SUSPEND):
						suspend();
						return;
					
					case(COMMAND.RESUME):
						resume();
						return;
					
					case(COMMAND.STOP):
						stop();
						return;
					
					case(COMMAND.RESTART):
						restart();
						return;
					
					case(COMMAND.RESTART_ALL):
						restartAll();
						return;

				}
			}
		}


		protected void initLinkParserAndThread()
		{
			linkParser = new LinkParser(this, mainApp);
			createLinkParserThread();
		}

		protected void createLinkParserThread()
		{
			if(linkParser == null)
				return;

			// An existing thread is first put through suspend, which aborts it and queues the
			// current job, before it is replaced.
			if(linkParser.thread != null)
				suspendLinkParserThread();

			linkParser.thread = new Thread(new ThreadStart(linkParser.run));
			linkParser.thread.IsBackground = true;
			// The thread is only configured here; run or resume starts it.
			linkParser.thread.Priority = mainApp.getProjectContext().preferences.parsingPreference.threadPriority;
			linkParser.thread.Name = "Link Parser Thread";
		}

		protected void restart()
		{
			// Stopping first discards the old parser, so run builds a new one over the reloaded
			// states.
			stop();
			mainApp.getProjectContext().loadRestartStates();
			run();
		}


		protected void restartAll()
		{
			stop();
			mainApp.getProjectContext().loadRestartAllStates();
			run();
		}

		public void checkCompletion()
		{
			if(linkParser != null)
			{
				if(linkParser.isCompleted())
					mainApp.getProjectContext().parsingStatus = true;
				else
					mainApp.getProjectContext().parsingStatus = false;
			}
		}

		public bool getMainJobParsingStatus()
		{
			// With no parser, the main job counts as parsed.
			if(linkParser == null || linkParser.getMainJobParsingStatus())
				return true;
			else
				return false;
		}



		protected void suspendLinkParserThread()
		{
			suspend();
		}

		protected void run()
		{
			if(linkParser == null)
			{
				initLinkParserAndThread();
				if((linkParser.thread.ThreadState & ThreadState.Unstarted) != 0)
					linkParser.thread.Start();
			}
		}

		protected void suspend()
		{
			if(linkParser == null)
				return;

			//Abort FTP, HTTP requests
			try{linkParser.abort();}
			catch{}

			//Keep the current parsing job as suspended
			try{mainApp.getProjectContext().suspendedParsingJobs.enqueue(linkParser.currentJob);}
			catch{}
			
			//Interrupt current thread if waiting
			try
			{
				if(((linkParser.thread.ThreadState & ThreadState.WaitSleepJoin) != 0))
					linkParser.thread.Interrupt();
			}
			catch{}

			//Abort current thread
			try{linkParser.thread.Abort();}
			catch{}
			linkParser.thread = null;
		}

		protected void stop()
		{
			if(linkParser != null)
			{
				suspend();

				linkParser.thread = null;
				linkParser = null;
			}
		}

		protected void resume()
		{
			// After stop the parser is null, so resume does nothing until run is called.
			if(linkParser != null)
			{
				createLinkParserThread();
				linkParser.thread.Start();
			}
		}

		public LinkParser getLinkParser()
		{
			return linkParser;
		}

	}//end class ParsingController

}//end namespace Velrinia.WebSpider
