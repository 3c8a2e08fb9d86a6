namespace UntisProvider.Xml;
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlDocument", Namespace = "https://untis.at/untis/XmlInterface")]
[System.Xml.Serialization.XmlRootAttribute("document", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlDocument
{
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlTimegridSlot> timeperiods;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlHoliday> holidays;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlDescription> descriptions;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlDepartment> departments;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlRoom> rooms;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlSubject> subjects;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlTeacher> teachers;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlClass> classes;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlStudent> students;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlStudentGroup> studentgroups;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlLessonDateScheme> lesson_Date_Schemes;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlLesson> lessons;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlReduction> reductions;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlReductionReason> reduction_Reasons;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlLessonsTable> lesson_Tables;

    [System.Xml.Serialization.XmlElementAttribute("general")]
    [System.ComponentModel.DataAnnotations.Required()]
    public XmlGeneralSettings General { get; set; }

    [System.Xml.Serialization.XmlArrayAttribute("timeperiods")]
    [System.Xml.Serialization.XmlArrayItemAttribute("timeperiod", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlTimegridSlot> Timeperiods
    {
        get
        {
            return this.timeperiods;
        }
        private set
        {
            this.timeperiods = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("holidays")]
    [System.Xml.Serialization.XmlArrayItemAttribute("holiday", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlHoliday> Holidays
    {
        get
        {
            return this.holidays;
        }
        private set
        {
            this.holidays = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("descriptions")]
    [System.Xml.Serialization.XmlArrayItemAttribute("description", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlDescription> Descriptions
    {
        get
        {
            return this.descriptions;
        }
        private set
        {
            this.descriptions = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("departments")]
    [System.Xml.Serialization.XmlArrayItemAttribute("department", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlDepartment> Departments
    {
        get
        {
            return this.departments;
        }
        private set
        {
            this.departments = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("rooms")]
    [System.Xml.Serialization.XmlArrayItemAttribute("room", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlRoom> Rooms
    {
        get
        {
            return this.rooms;
        }
        private set
        {
            this.rooms = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("subjects")]
    [System.Xml.Serialization.XmlArrayItemAttribute("subject", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlSubject> Subjects
    {
        get
        {
            return this.subjects;
        }
        private set
        {
            this.subjects = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("teachers")]
    [System.Xml.Serialization.XmlArrayItemAttribute("teacher", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlTeacher> Teachers
    {
        get
        {
            return this.teachers;
        }
        private set
        {
            this.teachers = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("classes")]
    [System.Xml.Serialization.XmlArrayItemAttribute("class", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlClass> Classes
    {
        get
        {
            return this.classes;
        }
        private set
        {
            this.classes = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("students")]
    [System.Xml.Serialization.XmlArrayItemAttribute("student", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlStudent> Students
    {
        get
        {
            return this.students;
        }
        private set
        {
            this.students = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("studentgroups")]
    [System.Xml.Serialization.XmlArrayItemAttribute("studentgroup", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlStudentGroup> Studentgroups
    {
        get
        {
            return this.studentgroups;
        }
        private set
        {
            this.studentgroups = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("lesson_date_schemes")]
    [System.Xml.Serialization.XmlArrayItemAttribute("lesson_date_scheme", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlLessonDateScheme> Lesson_Date_Schemes
    {
        get
        {
            return this.lesson_Date_Schemes;
        }
        private set
        {
            this.lesson_Date_Schemes = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("lessons")]
    [System.Xml.Serialization.XmlArrayItemAttribute("lesson", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlLesson> Lessons
    {
        get
        {
            return this.lessons;
        }
        private set
        {
            this.lessons = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("reductions")]
    [System.Xml.Serialization.XmlArrayItemAttribute("reduction", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlReduction> Reductions
    {
        get
        {
            return this.reductions;
        }
        private set
        {
            this.reductions = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("reduction_reasons")]
    [System.Xml.Serialization.XmlArrayItemAttribute("reduction_reason", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlReductionReason> Reduction_Reasons
    {
        get
        {
            return this.reduction_Reasons;
        }
        private set
        {
            this.reduction_Reasons = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("lesson_tables")]
    [System.Xml.Serialization.XmlArrayItemAttribute("lesson_table", Namespace = "https://untis.at/untis/XmlInterface")]
    [System.ComponentModel.DataAnnotations.Required()]
    public System.Collections.ObjectModel.Collection<XmlLessonsTable> Lesson_Tables
    {
        get
        {
            return this.lesson_Tables;
        }
        private set
        {
            this.lesson_Tables = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("version")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]+\\.[0-9]+(-[0-9a-zA-Z]*)?")]
    public string Version { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("date")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Date { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("time")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(int), "0", "235959")]
    public int Time { get; set; }

    public XmlDocument()
    {
        this.timeperiods = new System.Collections.ObjectModel.Collection<XmlTimegridSlot>();
        this.holidays = new System.Collections.ObjectModel.Collection<XmlHoliday>();
        this.descriptions = new System.Collections.ObjectModel.Collection<XmlDescription>();
        this.departments = new System.Collections.ObjectModel.Collection<XmlDepartment>();
        this.rooms = new System.Collections.ObjectModel.Collection<XmlRoom>();
        this.subjects = new System.Collections.ObjectModel.Collection<XmlSubject>();
        this.teachers = new System.Collections.ObjectModel.Collection<XmlTeacher>();
        this.classes = new System.Collections.ObjectModel.Collection<XmlClass>();
        this.students = new System.Collections.ObjectModel.Collection<XmlStudent>();
        this.studentgroups = new System.Collections.ObjectModel.Collection<XmlStudentGroup>();
        this.lesson_Date_Schemes = new System.Collections.ObjectModel.Collection<XmlLessonDateScheme>();
        this.lessons = new System.Collections.ObjectModel.Collection<XmlLesson>();
        this.reductions = new System.Collections.ObjectModel.Collection<XmlReduction>();
        this.reduction_Reasons = new System.Collections.ObjectModel.Collection<XmlReductionReason>();
        this.lesson_Tables = new System.Collections.ObjectModel.Collection<XmlLessonsTable>();
    }

    public IList<UntisCalendarEntry> GetCalendarEntries()
    {
        var entries = new List<UntisCalendarEntry>();
        var schoolStartDate = General.Schoolyearbegindate.AsUntisDate();
        var schoolEndDate = General.Schoolyearenddate.AsUntisDate();
        var termStartDate = General.Termbegindate.AsUntisDate();
        var termEndDate = General.Termenddate.AsUntisDate();
        foreach (var lesson in Lessons)
        {
            var firstUntisDate = lesson.Effectivebegindate.AsUntisDate();
            var lastUntisDate = lesson.Effectiveenddate.AsUntisDate();

            if (firstUntisDate < termStartDate)
            {
                firstUntisDate = termStartDate;
            }

            if (lastUntisDate > termEndDate)
            {
                lastUntisDate = termEndDate;
            }

            var occurrenceIndex = 0; // determines which occurrence index is used
            var currentDate = firstUntisDate;

            if (schoolStartDate < firstUntisDate)
            {
                occurrenceIndex = firstUntisDate.DayNumber - schoolStartDate.DayNumber;
            }
            else if (schoolStartDate > firstUntisDate)
            {
                currentDate = schoolStartDate;
            }

            for (; currentDate <= lastUntisDate; currentDate = currentDate.AddDays(1), occurrenceIndex++)
            {
                // skip if we are not between school year
                // we are sure that the term date is between the years
                if (currentDate < schoolStartDate || currentDate > schoolEndDate)
                {
                    continue;
                }

                // skip if current date is not in the occurrence mask
                if (lesson.Occurence[occurrenceIndex] != '1')
                {
                    continue;
                }

                var nowUntisDay = (int)currentDate.DayOfWeek;
                if (nowUntisDay == 0)
                {
                    nowUntisDay = 7; // untis puts 7 for a sunday
                }

                TryLookUpByKey(Teachers, u => u.Id, lesson.Lesson_Teacher?.Id, out var teacher);
                TryLookUpByKey(Subjects, u => u.Id, lesson.Lesson_Subject?.Id, out var subject);
                var classIds = new List<string>();
                var classNames = new List<string>();
                if (!string.IsNullOrEmpty(lesson.Lesson_Classes?.Id))
                {
                    var remainingClasses = lesson.Lesson_Classes?.Id;
                    do
                    {
                        string firstClass;
                        if (remainingClasses.Contains(" C"))
                        {
                            firstClass = remainingClasses.Substring(0, remainingClasses.IndexOf(" C", StringComparison.Ordinal));
                            remainingClasses = remainingClasses.Substring(remainingClasses.IndexOf(" C", StringComparison.Ordinal) + 1, remainingClasses.Length - (remainingClasses.IndexOf(" C", StringComparison.Ordinal) + 1));
                        }
                        else
                        {
                            firstClass = remainingClasses;
                            remainingClasses = string.Empty;
                        }

                        if (TryLookUpByKey(Classes, u => u.Id, firstClass, out var @class))
                        {
                            var className = @class.Longname ?? @class.Id;
                            if (className.StartsWith(UntisPrefix.Class, StringComparison.Ordinal))
                            {
                                className = className.Substring(3, className.Length - 3);
                            }

                            classNames.Add(className);
                            classIds.Add(@class.Id);
                        }
                    }
                    while (!string.IsNullOrEmpty(remainingClasses));
                }

                if (lesson.Times != null)
                {
                    foreach (var lessonTime in lesson.Times)
                    {
                        // skip if lesson is not for this day
                        if (nowUntisDay != lessonTime.Assigned_Day)
                        {
                            continue;
                        }

                        var entry = new UntisCalendarEntry
                        {
                            LessonId = lesson.Id,
                            TeacherShortName = UntisPrefix.RemoveIfNeeded(teacher?.Id),
                            TeacherMail = teacher?.Email,
                            SubjectId = subject?.Id,
                            SubjectName = subject?.Longname,
                            ClassNames = classNames,
                            ClassIds = classIds,
                            Color = subject?.Backcolor ?? lesson.Backcolor,
                        };

                        if (TryLookUpByKey(Rooms, r => r.Id, lessonTime.Assigned_Room?.Id, out var room))
                        {
                            entry.RoomId = room.Id;
                            entry.RoomName = room.Longname ?? room.Id;
                            if (entry.RoomName.StartsWith(UntisPrefix.Room, StringComparison.Ordinal))
                            {
                                entry.RoomName = entry.RoomName.Substring(3, entry.RoomName.Length - 3);
                            }
                        }

                        var convertedStart = lessonTime.Assigned_Starttime.AsUntisTime();
                        entry.StartDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, convertedStart.Hour, convertedStart.Minute, convertedStart.Second);

                        var convertedEnd = lessonTime.Assigned_Endtime.AsUntisTime();
                        entry.EndDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, convertedEnd.Hour, convertedEnd.Minute, convertedEnd.Second);

                        entries.Add(entry);
                    }
                }
            }
        }

        return entries;
    }

    public bool IsHoliday(DateOnly date)
    {
        return Holidays.Any(h => h.Starttime.AsUntisDate() <= date && h.Endtime.AsUntisDate() >= date);
    }

    private static bool TryLookUpByKey<T, TKey>(IEnumerable<T> list, Func<T, TKey> keySelector, TKey key, out T untisObject)
    {
        untisObject = list.Where(r => keySelector.Invoke(r).Equals(key)).FirstOrDefault();
        return untisObject != null;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlGeneralSettings", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlGeneralSettings
{
    [System.Xml.Serialization.XmlElementAttribute("schoolname")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Schoolname { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("schoolnumber")]
    public string Schoolnumber { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("schooltype")]
    public string Schooltype { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("schoolyearbegindate")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Schoolyearbegindate { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("schoolyearenddate")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Schoolyearenddate { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("header1")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Header1 { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("header2")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Header2 { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("footer")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Footer { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("termbegindate")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Termbegindate { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("termenddate")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Termenddate { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("termname")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Termname { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("week_periodicity")]
    public int Week_Periodicity { get; set; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Week_PeriodicitySpecified { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlTimegridInformation", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlTimegridInformation
{
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlTimegridSlot> timeperiod;

    [System.Xml.Serialization.XmlElementAttribute("timeperiod")]
    public System.Collections.ObjectModel.Collection<XmlTimegridSlot> Timeperiod
    {
        get
        {
            return this.timeperiod;
        }
        private set
        {
            this.timeperiod = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TimeperiodSpecified
    {
        get
        {
            return (this.Timeperiod.Count != 0);
        }
    }

    public XmlTimegridInformation()
    {
        this.timeperiod = new System.Collections.ObjectModel.Collection<XmlTimegridSlot>();
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlTimegridSlot", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlTimegridSlot
{
    [System.Xml.Serialization.XmlElementAttribute("day")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Day { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("period")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Period { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("starttime")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(int), "0", "235959")]
    public int Starttime { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("endtime")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(int), "0", "235959")]
    public int Endtime { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("label")]
    public string Label { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("foreignkey")]
    public string Foreignkey { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("timegrid")]
    public string Timegrid { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("id")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Id { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlHolidayList", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlHolidayList
{
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlHoliday> holiday;

    [System.Xml.Serialization.XmlElementAttribute("holiday")]
    public System.Collections.ObjectModel.Collection<XmlHoliday> Holiday
    {
        get
        {
            return this.holiday;
        }
        private set
        {
            this.holiday = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool HolidaySpecified
    {
        get
        {
            return (this.Holiday.Count != 0);
        }
    }

    public XmlHolidayList()
    {
        this.holiday = new System.Collections.ObjectModel.Collection<XmlHoliday>();
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlHoliday", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlHoliday : XmlBaseElement
{
    [System.Xml.Serialization.XmlElementAttribute("type")]
    [System.ComponentModel.DataAnnotations.Required()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(Public holiday)|(School holidays)")]
    public string Type { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("longname")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Longname { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("starttime")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Starttime { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("endtime")]
    [System.ComponentModel.DataAnnotations.Required()]
    public int Endtime { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlClass))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlDepartment))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlDescription))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlHoliday))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlLessonDateScheme))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlLessonsTable))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlReductionReason))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlRoom))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlStudent))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlStudentGroup))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSubject))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlTeacher))]
[System.Xml.Serialization.XmlTypeAttribute("XmlBaseElement", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlBaseElement
{
    [System.Xml.Serialization.XmlAttributeAttribute("id")]
    [System.ComponentModel.DataAnnotations.Required()]
    public string Id { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlDescriptionList", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlDescriptionList
{
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<XmlDescription> description;

    [System.Xml.Serialization.XmlElementAttribute("description")]
    public System.Collections.ObjectModel.Collection<XmlDescription> Description
    {
        get
        {
            return this.description;
        }
        private set
        {
            this.description = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DescriptionSpecified
    {
        get
        {
            return (this.Description.Count != 0);
        }
    }

    public XmlDescriptionList()
    {
        this.description = new System.Collections.ObjectModel.Collection<XmlDescription>();
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.560.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("XmlDescription", Namespace = "https://untis.at/untis/XmlInterface")]
public partial class XmlDescription : XmlBaseElement
{
    [System.Xml.Serialization.XmlElementAttribute("longname")]
    public string Longname { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("forecolor")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("#[0-9A-Fa-f]{6}")]
    public string Forecolor { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("backcolor")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("#[0-9A-Fa-f]{6}")]
    public string Backcolor { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("flags")]
    public string Flags { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("foreignkey")]
    public string Foreignkey { get; set; }
}
