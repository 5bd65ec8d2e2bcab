/*
 * A plain data carrier for an event that implements IGoogle: id, name, date, attachments and the
 * location type held as text. The attachment list starts null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace EvvoZa.Models
{
    using GoogleMicrosoftAPI.GMA.Model;

    public class GoogleEventDto : IGoogle
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public List<GoogleEventAttachment> GoogleEventAttachments { get; set; }
        public string FileLocationType { get; set; }
        public GoogleEventDto()
        {
        }
    }
}
