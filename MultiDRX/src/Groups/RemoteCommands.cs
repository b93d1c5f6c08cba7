using System;
using System.Collections.Generic;

namespace MultiDRX.Groups
{
	/// <summary>
	/// Sends remote commands to the device in batches of MAX_COMMANDS, matches asynchronous
	/// completions back to queued groups, and relays string read and write results as events.
	/// </summary>
	public class RemoteCommands : CommandsGroup
	{
		internal RemoteCommands(CommunicationSession session) : 
			base(session, CommandsGroupEnum.RemoteCommands)
		{
			_session.ComControl.SendCommandComplete += 
				new AxMultiDRXLib._DMultiDRXEvents_SendCommandCompleteEventHandler(ComControl_SendCommandComplete);
			_session.ComControl.ReadStringComplete +=
				new AxMultiDRXLib._DMultiDRXEvents_ReadStringCompleteEventHandler(ComControl_ReadStringComplete);
			_session.ComControl.WriteStringComplete +=
				new AxMultiDRXLib._DMultiDRXEvents_WriteStringCompleteEventHandler(ComControl_WriteStringComplete);
			_session.ComControl.OpenResourceComplete +=
				new AxMultiDRXLib._DMultiDRXEvents_OpenResourceCompleteEventHandler(ComControl_OpenResourceComplete);
			_session.ComControl.CloseResourceComplete +=
				new AxMultiDRXLib._DMultiDRXEvents_CloseResourceCompleteEventHandler(ComControl_CloseResourceComplete);
		}

		#region Event handlers

		void ComControl_OpenResourceComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_OpenResourceCompleteEvent e)
		{
			// Completions from the control for other resources are ignored; only this session's
			// resource counts.
			if (!IsCurrentSession(e.resourceID))
				return;

			// Opening or closing the resource drops pending groups, since completions for them
			// will no longer arrive.
			_groups.Clear();
			_sentResults.Clear();
		}

		void ComControl_CloseResourceComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_CloseResourceCompleteEvent e)
		{
			if (!IsCurrentSession(e.resourceID))
				return;

			_groups.Clear();
			_sentResults.Clear();
		}

		void ComControl_ReadStringComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_ReadStringCompleteEvent e)
		{
			if (!IsCurrentSession(e.resourceID))
				return;

			if (OnReadString != null)
				OnReadString(new ElementStringEventArgs(
					(CommunicationErrors)e.result, e.elementClass, e.elementNumber, e.elementString));
		}

		void ComControl_WriteStringComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_WriteStringCompleteEvent e)
		{
			if (!IsCurrentSession(e.resourceID))
				return;

			if (OnWriteString != null)
				OnWriteString(new ElementEventArgs(
					(CommunicationErrors) e.result, e.elementClass, e.elementNumber));
		}

		void ComControl_SendCommandComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_SendCommandCompleteEvent e)
		{
			if (!IsCurrentSession(e.resourceID))
				return;

			// A completion with no pending group, for instance after the queue was cleared, is
			// discarded.
			if (_groups.Count <= 0)
				return;

			RemoteCommandGroup cg = _groups.Peek();
			int expected;
			if (!_sentResults.TryGetValue(cg, out expected))
				expected = cg.Count;

			// The group leaves the queue once the batch being reported is its last one. With 12
			// commands and 10 results already in, 10 + 5 >= 12, so it is dequeued; with 5 results
			// in, 5 + 5 < 12, so it stays at the head.
			if (cg.ResultsCount + MAX_COMMANDS >= expected)
				cg = _groups.Dequeue();

			if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
			{
				// Element 3 of each returned command array holds that command's result code.
				cg.AddResult((RemoteCommandResult)((int[])e.command1)[3]);
				
				cg.AddResult((RemoteCommandResult)((int[])e.command2)[3]);
				
				cg.AddResult((RemoteCommandResult)((int[])e.command3)[3]);
				
				cg.AddResult((RemoteCommandResult)((int[])e.command4)[3]);
				
				cg.AddResult((RemoteCommandResult)((int[])e.command5)[3]);
			}
			else
			{
				// A failed batch still adds MAX_COMMANDS placeholder results, so the result count
				// keeps advancing and the group can complete.
				for (int i = 0; i < MAX_COMMANDS; i++)
					cg.AddResult(RemoteCommandResult.NotAvailable);
			}

			// The batches that were never sent count as not available.
			if (cg.ResultsCount >= expected && _sentResults.Remove(cg))
				while (!cg.Completed)
					cg.AddResult(RemoteCommandResult.NotAvailable);
			
			// The event fires once per group, only after its last result is in.
			if (cg.Completed && OnCommandExecuted != null)
				OnCommandExecuted(new RemoteCommandGroupArgs((CommunicationErrors)e.result, cg));
		}
		#endregion

		internal const int MAX_COMMANDS = 5;
		private Queue<RemoteCommandGroup> _groups = new Queue<RemoteCommandGroup>();
		// Results awaited by the groups whose sending stopped at a failed batch.
		private Dictionary<RemoteCommandGroup, int> _sentResults = new Dictionary<RemoteCommandGroup, int>();

		#region Public methods

		/// <summary>
		/// Execute a new remote command
		/// </summary>
		/// <param name="command">New Command</param>
		public void Execute(RemoteCommand command)
		{
			RemoteCommandGroup group = new RemoteCommandGroup();
			group.AddCommand(command);
			Execute(group);
		}

		/// <summary>
		/// Execute a new remote command group
		/// </summary>
		/// <param name="group">Batch instruction list to be executed</param>
		public void Execute(RemoteCommandSortedGroup group)
		{
			Execute(group.ConvertToGroup());
		}

		/// <summary>
		/// Execute a new remote command group
		/// </summary>
		/// <param name="group">Batch instruction list to be executed</param>
		public void Execute(RemoteCommandGroup group)
		{
			if (!_session.IsCommandEnabled)
				throw new CommunicationException(CommunicationErrors.RemoteAssistanceCommandIsDisabled);

			// The group is queued before sending because completions are matched in queue order;
			// a failed request removes it, or has the batches it did not send count as not available.
			_groups.Enqueue(group);

			// Each request carries MAX_COMMANDS commands and its batch index i, so group[i * 5 ..
			// i * 5 + 4] goes out as batch i.
			for (short i = 0; i < group.GroupsCount(MAX_COMMANDS); i++)
			{
				object command1 = group[i * MAX_COMMANDS + 0].CreateVariantWrapper();
				object command2 = group[i * MAX_COMMANDS + 1].CreateVariantWrapper();
				object command3 = group[i * MAX_COMMANDS + 2].CreateVariantWrapper();
				object command4 = group[i * MAX_COMMANDS + 3].CreateVariantWrapper();
				object command5 = group[i * MAX_COMMANDS + 4].CreateVariantWrapper();

				int result =
					_session.ComControl.SendCommandRequest(
						_session.ResourceID, _session.DeviceID,
						ref command1, ref command2, ref command3, ref command4, ref command5, i);
				
				if (!CommunicationSession.ResultIsSuccessful(result))
				{
					if (i == 0)
						RemoveGroup(group);
					else
						_sentResults[group] = i * MAX_COMMANDS;
					throw new CommunicationException(result);
				}
			}
		}

		private void RemoveGroup(RemoteCommandGroup group)
		{
			Queue<RemoteCommandGroup> kept = new Queue<RemoteCommandGroup>();
			foreach (RemoteCommandGroup g in _groups)
				if (!object.ReferenceEquals(g, group))
					kept.Enqueue(g);
			_groups = kept;
		}
		

		/// <summary>
		/// Read the value of a element string from the terminal device
		/// </summary>
		/// <param name="el_class">Class of the element to be read</param>
		/// <param name="el_element">Number of the element to be read</param>
		public void ReadString(ElementClasses el_class, int el_element)
		{
			ReadString((int)el_class, el_element);
		}

		/// <summary>
		/// Read the value of a element string from the terminal device
		/// </summary>
		/// <param name="el_class">Class of the element to be read</param>
		/// <param name="el_element">Number of the element to be read</param>
		public void ReadString(int el_class, int el_element)
		{
			// Only starts the read; the value arrives later through OnReadString, and a failed
			// request start throws at once.
			int result = _session.ComControl.ReadStringRequest(
				_session.ResourceID, _session.DeviceID, (short)el_class, (short)el_element, (short)_group);
				
			if (!CommunicationSession.ResultIsSuccessful(result))
				throw new CommunicationException(result);
		}
		

		/// <summary>
		/// Write the value of a element string to the terminal device
		/// </summary>
		/// <param name="el_class">Class of the object to be written</param>
		/// <param name="el_element">Number of the element to be written</param>
		/// <param name="value">New value of the element string</param>
		public void WriteString(ElementClasses el_class, int el_element, string value)
		{
			WriteString((int)el_class, el_element, value);
		}

		/// <summary>
		/// Write the value of a element string to the terminal device
		/// </summary>
		/// <param name="el_class">Class of the object to be written</param>
		/// <param name="el_element">Number of the element to be written</param>
		/// <param name="value">New value of the element string</param>
		public void WriteString(int el_class, int el_element, string value)
		{
			// Only starts the write; its outcome is reported later through OnWriteString.
			int result = _session.ComControl.WriteStringRequest(
				_session.ResourceID, _session.DeviceID, value, (short)el_class, (short)el_element, (short)_group);
				
			if (!CommunicationSession.ResultIsSuccessful(result))
				throw new CommunicationException(result);
		}

		#endregion

		#region Events
	
		public event CommandEvent OnCommandExecuted;

		public event ElementStringEvent OnReadString;
		
		public event ElementEvent OnWriteString;
		#endregion
	}
}
