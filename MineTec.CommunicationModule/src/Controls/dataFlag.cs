/*
 * Records where one field's value sits in the card text, and its length, for colouring.
 */
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using System;

namespace MineTec.CommunicationModule.Controls
{
	internal class dataFlag
	{
		public TemplateMessageDataValue Data { get; set; }
		public int Index { get; set; }
		public int Length { get; set; }
	}
}
