(function () {
    var table = document.getElementById('GbjlPointMemberDailyRecordTable');
    var list = abp.table(table, {
        url: '/api/app/gbjl-point-member-daily-record/all-list',
        filterForm: '#GbjlPointMemberDailyRecordFilterForm',
        columns: [
            'pointName',
            'memberName',
            'projectName',
            'sectionName',
            'recordTime',
            'endTime'
        ]
    });
})();
